/*
 * Mutes this object's audio once the puzzle is won or the Ch_Music preference is 1. At random,
 * growing intervals of play time it also shows one of ten lines in Author and plays the Stop_Text
 * animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class Run_Text : MonoBehaviour
{
    public float x;
    public bool Ver;
    public int k;
    Animator Text_Animator;
    AudioSource Music;
    AudioListener Check_Music;
    public Text Author;
    GameObject Camera;
    GameObject Panel;
    GameObject Music_Off;
    public GameObject Check;
    public int intRandom_Text;
    /// <summary>
    /// Play time in seconds after which the next line appears. Start sets it to 1200, overriding
    /// this default.
    /// </summary>
    public int N_Rnd = 120;
    /// <summary>
    /// Exclusive upper bound for drawing the next N_Rnd.
    /// </summary>
    public int zone = 8500;
    double Time_Round;

    public AudioClip Clip_01;
    public AudioClip Clip_02;
    public AudioClip Clip_03;

    // Start is called before the first frame update
    void Start()
    {
        Panel = GameObject.Find("Panel");

        k = 0;
        Music = GetComponent<AudioSource>();
        Text_Animator = GetComponent<Animator>();
        Music_Off = GameObject.Find("_Music_On");
        N_Rnd = 1200;
    
    }



    // Update is called once per frame
    void Update()
    {
        // Reads Stop_Win from the Matrix on the object named Panel. The volume is set to 0 here
        // and nothing in this class restores it.
        if (Panel.GetComponent<Matrix>().Stop_Win==true || PlayerPrefs.GetInt("Ch_Music")==1)
        {
            GetComponent<AudioSource>().volume = 0;
        }

        // Time.time is rounded to whole seconds; the > 2 test skips the first seconds of play.
        Time_Round = System.Math.Round(Time.time, 0);
        if (Time_Round> N_Rnd && Time_Round > 2)
        { 
            System.Random random = new System.Random();
             // Schedules the next line: N_Rnd is drawn from [N_Rnd, zone) and zone becomes N_Rnd +
             // 1800. Example: at 1201 s with zone 8500, drawing 3000 sets zone to 4800, so the
             // next line comes after 3000 s and the following draw is from [3000, 4800).
             N_Rnd = random.Next(N_Rnd, zone);
            zone = N_Rnd + 1800;
            System.Random random2 = new System.Random(); 
            // Next(1, 11) yields 1..10, one value for each text below.
            intRandom_Text = random2.Next(1, 11);
            if(intRandom_Text==1)
            {
                Author.text = " Just do it !!! Just ...";
            }
            if (intRandom_Text == 2)
            {
                Author.text = " What you want ???";
            }
            if (intRandom_Text == 3)
            {
                Author.text = " Faster! Faster! Faster! Faster! ...";
            }
            if (intRandom_Text == 4)
            {
                Author.text = " Hard???";
            }
            if (intRandom_Text == 5)
            {
                Author.text = " You do not know what to do? Then Google to help.";
            }
            if (intRandom_Text == 6)
            {
                Author.text = " We sale bike. This is false!";
            }
            if (intRandom_Text == 7)
            {
                Author.text = " It's time to work.";
            }
            if (intRandom_Text == 8)
            {
                Author.text = " 0101_Error_??!?@@#$@%%^*";
            }
            if (intRandom_Text == 9)
            {
                Author.text = " I know what you want! You want money. Everything want money."; 
            }
            if (intRandom_Text == 10)
            {
                Author.text = " Boring..... (((((";
            }
            Text_Animator.Play("Stop_Text");
        }
    }

}
