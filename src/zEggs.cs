/*
 * Counts clicks on this object and, at set counts, shows a message on the Music_Name text and
 * plays its animation. The twentieth click also mutes Music_Name's AudioSource and starts this
 * object's own clip. Update stops that clip once the Panel object's Matrix component reports
 * Stop_Win.
 */
using UnityEngine;
using UnityEngine.UI;


public class zEggs : MonoBehaviour {

    Animator Text_Animator;
    GameObject Text_Out;

    Text textEggs;

    AudioSource MusicEggs;

    GameObject MainSource;

    GameObject Panel;

    int Taps;

	// Use this for initialization
	void Start () {
        Taps = 0;
        Text_Out = GameObject.Find("Music_Name");
        Text_Animator = Text_Out.GetComponent<Animator>();

        textEggs = Text_Out.GetComponent<Text>();

        // MainSource is the same object as Text_Out, found again by name.
        MainSource = GameObject.Find("Music_Name");

        MusicEggs = GetComponent<AudioSource>();

        Panel = GameObject.Find("Panel");
    }
	
	// Update is called once per frame
	void Update () {

        // Runs every frame, so Panel must hold a Matrix component from Start onward for this check
        // to work.
        if (Panel.GetComponent<Matrix>().Stop_Win == true)
        {
            MusicEggs.Stop();
        }
    }
    void OnMouseDown()
    {

        // Taps counts every click and is never reset. Messages appear only at exactly 20, 40, 60,
        // 80, 100 and 1000 clicks.
        Taps++;
        if (Taps == 20)
        {
            textEggs.text = "What are you fu%$@#ng doing???";
            Text_Animator.Play("Stop_Text");

            // A volume of 0 silences the other source without stopping it, so only this object's
            // clip is heard.
            MainSource.GetComponent<AudioSource>().volume = 0f;

            MusicEggs.Play();
        }
        if (Taps == 40)
        {
            textEggs.text = "Why???";
            Text_Animator.Play("Stop_Text");
        }
        if (Taps == 60)
        {
            textEggs.text = "Don't tuch!!!";
            Text_Animator.Play("Stop_Text");
        }
        if (Taps == 80)
        {
            textEggs.text = "I don't care. Translate: Мне все равно";
            Text_Animator.Play("Stop_Text");
        }
        if (Taps == 100)
        {
            textEggs.text = "TROLOLOLOLOL ^_^ 0_o <0_0>";
            Text_Animator.Play("Stop_Text");
        }
        if (Taps == 1000)
        {
            textEggs.text = "WOW  1000. Ты крут";
            Text_Animator.Play("Stop_Text");
        }
    }
}
