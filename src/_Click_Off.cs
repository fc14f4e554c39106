/*
 * Toggles click sounds: each click flips Sound_Click, the "Sound_Off" preference (1 off, 0 on) and
 * the sprite, and other components read Sound_Click before they play a click.
 */
using UnityEngine;

public class _Click_Off : MonoBehaviour
{
    private int k;
    GameObject Click;

    public Sprite Offline;
    public Sprite Online;
    public bool Sound_Click = true;

    


    /// <summary>
    /// A missing key reads as 0, so sounds start on. A stored value other than 0 or 1 leaves
    /// Sound_Click and the sprite as they were.
    /// </summary>
    void Start()
    {
        if (PlayerPrefs.GetInt("Sound_Off") == 1)
        {
            GetComponent<SpriteRenderer>().sprite = Offline;
            Sound_Click = false;
        }

        if (PlayerPrefs.GetInt("Sound_Off") == 0)
        {
            Sound_Click = true;
            GetComponent<SpriteRenderer>().sprite = Online;
        }
    }


    void OnMouseDown()
    {
        k++;

        if (Sound_Click == true)
        {
           
            PlayerPrefs.SetInt("Sound_Off", 1);
            GetComponent<SpriteRenderer>().sprite = Offline;

            Sound_Click = false;


        }

        else 
        {
           
            PlayerPrefs.SetInt("Sound_Off", 0);
            GetComponent<SpriteRenderer>().sprite = Online;
            Sound_Click = true;
            
        }
        PlayerPrefs.Save();

       
    }
}
