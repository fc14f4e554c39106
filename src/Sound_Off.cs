/*
 * Toggles background music on a click: it flips the "Ch_Music" preference between 0 (on) and 1
 * (off), the volume of the AudioSource on the object named "Music_Name", and this object's sprite.
 */
using UnityEngine;

public class Sound_Off : MonoBehaviour
{
    public int k;
    public Sprite Offline;
    public Sprite Online;
    GameObject Music;
    public bool On_Off_Music = true;

    /// <summary>
    /// Start only sets the sprite; it leaves the volume unchanged.
    /// </summary>
    private void Start()
    {
        
        if (PlayerPrefs.GetInt("Ch_Music") == 1)
        {
            GetComponent<SpriteRenderer>().sprite = Offline;
        }
    }

    void OnMouseDown()
    {
        Music = GameObject.Find("Music_Name");

        // k lets only one branch run per click. The first branch sets "Ch_Music" to 1, and without
        // k the second would read 1 and turn the music back on at once. A missing key reads as 0,
        // so the first click turns music off.
        if (PlayerPrefs.GetInt("Ch_Music") == 0 && k == 0)
        {
            
            GetComponent<SpriteRenderer>().sprite = Offline;
            Music.GetComponent<AudioSource>().volume = 0;
            PlayerPrefs.SetInt("Ch_Music", 1);
            k++;
        }
        

        if (PlayerPrefs.GetInt("Ch_Music") == 1 && k == 0)
        {
            
            GetComponent<SpriteRenderer>().sprite = Online;
            Music.GetComponent<AudioSource>().volume = 1;
            PlayerPrefs.SetInt("Ch_Music", 0);
            k++;
        }
        k = 0;

        PlayerPrefs.Save();
        
    }
}
