/*
 * Clicking stores 3 under the Sceane preference and loads scene index 3.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Mode_1 : MonoBehaviour
{
    void OnMouseDown()
    {  
            PlayerPrefs.SetInt("Sceane", 3);
            SceneManager.LoadScene(3);
        
    }
}
