/*
 * On click, saves 2 under the Sceane key, then loads scene 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class _Sceane02 : MonoBehaviour {

    void OnMouseDown()
    {
        PlayerPrefs.SetInt("Sceane", 2);
        SceneManager.LoadScene(2);

    }
}
