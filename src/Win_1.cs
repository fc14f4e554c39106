/*
 * Shows the win screen: once the Panel's Matrix reports a win, this object moves to the position
 * of "Pos_1" each frame and plays its own AudioSource once. The final record text is refreshed
 * every frame from Score_2.record on the Panel, with "Record: " in front.
 */
using UnityEngine;
using UnityEngine.UI;

public class Win_1 : MonoBehaviour
{
    GameObject Panel;
    GameObject TimePosition_Win;
    GameObject Score;

    string f_record;

    public int k;
    public Text Final_Record;
    public AudioSource MusicOn;
    bool Played;


    

    void Start()
    {
        Panel = GameObject.Find("Panel");
        TimePosition_Win = GameObject.Find("Pos_1");
        
        // Replaces whatever MusicOn was set to with this object's own AudioSource.
        MusicOn = GetComponent<AudioSource>();
    }

    void Update()
    {
        f_record = Panel.GetComponent<Score_2>().record;

        if (Panel.GetComponent<Matrix>().Stop_Win == true)
        {
            transform.position = TimePosition_Win.transform.position;
        }

        f_record = "Record: " + f_record;
        Final_Record.text = f_record;


        // Played keeps the sound to one play; it plays only when music is on ("Ch_Music" is 0).
        if (Panel.GetComponent<Matrix>().Stop_Win == true && Played == false 
            && PlayerPrefs.GetInt("Ch_Music") == 0)
        {
            MusicOn.Play();
            Played = true;
        }

       
    }

    
}
