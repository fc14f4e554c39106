/*
 * Picks the startup scene from the saved PlayerPrefs value S01. Values 1, 2 and 3 load the scene
 * with that build index, and any other value loads nothing. A missing or zero value is saved as 2
 * before scene 2 loads.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class Main : MonoBehaviour
{
    public int k;
    void Start()
    {

        if (PlayerPrefs.GetInt("S01") == 1)
        {
            
            SceneManager.LoadScene(1);
            
        }
        if (PlayerPrefs.GetInt("S01") == 2)
        {
           
            PlayerPrefs.SetInt("Sceane", 2);
            SceneManager.LoadScene(2);
            
        }
        if (PlayerPrefs.GetInt("S01") == 3)
        {
           
            SceneManager.LoadScene(3);
            
        }
        if (PlayerPrefs.GetInt("S01") == 0)
        {
            
            // Saving here sends every later start down the S01 == 2 branch.
            PlayerPrefs.SetInt("S01", 2);
            PlayerPrefs.Save();
            SceneManager.LoadScene(2);

        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
