/*
 * Switches the theme on a click: "S01" flips between 1 and 2, and scene 2 or 1 loads. Check keeps
 * the second branch from undoing the first in the same click and stops later clicks on this
 * instance from acting. A stored 0 matches neither branch, so the click then does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class Thems : MonoBehaviour
{
    public int k;
    public bool Check;

    private int n;



    void Start()
    {
        
    }

    void Update()
    {
        
    }

    void OnMouseDown()
    {
        

        if (PlayerPrefs.GetInt("S01") == 1 && Check == false)
        {
            PlayerPrefs.SetInt("S01", 2);
            PlayerPrefs.Save();
            SceneManager.LoadScene(2);
            Check = true;
        }

        if (PlayerPrefs.GetInt("S01") == 2 && Check == false)
        {
            PlayerPrefs.SetInt("S01", 1);
            PlayerPrefs.Save();
            SceneManager.LoadScene(1);
            Check = true;
        }
    }

   
}
