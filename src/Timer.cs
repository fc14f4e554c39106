/*
 * Shows the time elapsed since Start as mm:ss, keeps a frozen copy when the Panel's Matrix reports
 * a win, and keeps a best time for each board size in PlayerPrefs. The best is stored both as
 * rounded seconds, used for comparing, and as the frozen display string, used for showing. When
 * Score_2 on the same Panel has set Record_new on a 4x4 win, the frozen time is also saved under
 * "BestTime+Record".
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    float best_seconds;
    
    public float seconds_int;

    string time;

    public Text timertext;
    private float startTime;

    public Text best_time;
    public Text now_time;
    public Text Time_and_Record;

    GameObject Panel;

    

    int k;
    public float z;
    

    void Start()
    {
        Panel = GameObject.Find("Panel");
        startTime = Time.time;

        Time_and_Record.text = "Best Time + Record: " + PlayerPrefs.GetString("BestTime+Record");
    }

    void Update()
    {
        float t = Time.time - startTime;

        z = t;

       string minutes = ((int)t / 60).ToString();
       // Whole seconds are cut down, so 59.6 seconds shows as "59" until the minute turns.
       string seconds = ((int)t % 60).ToString();



        int minutes_int = (int)t / 60;
        seconds_int = t % 60;
        seconds_int = (int)seconds_int;

        if (t >= 60)
        {
            k = 60;
        }

        if (t - k >= 60)
        {
            k = k + 60;
        }


        // The four branches split on whether minutes and seconds each have a single digit and add
        // a leading zero to each one that does. Example: t = 75.4 gives minutes 1 and seconds 15,
        // shown as "01:15", and t = 605 gives "10:05".
        if (seconds_int <= 9 && minutes_int <= 9)
        {
            timertext.text = "0" + minutes + ":0" + seconds;
        }

        if (minutes_int <= 9 && seconds_int >= 10)
        {
            timertext.text = "0" + minutes + ":" + seconds;
        }

        if (minutes_int >= 10 && seconds_int <= 9)
        {
            timertext.text = minutes + ":0" + seconds;
        }

        if (minutes_int >= 10 && seconds_int >= 10)
        {
            timertext.text = minutes + ":" + seconds;
        }

        // time stops updating once the win is reported, so it keeps the display from the last
        // frame before the win.
        if (Panel.GetComponent<Matrix>().Stop_Win == false)
        {
            time = timertext.text;
        }

        
        if (Panel.GetComponent<Matrix>().Size == 4)
        {

            

            // Compares rounded seconds, with 0 meaning no best yet. Example: a stored 90 and a win
            // at 84.6 s store 85; on later frames t has grown, so round(t) is no longer below 85
            // and the write does not repeat.
            if (Panel.GetComponent<Matrix>().Stop_Win == true && System.Math.Round(t) < PlayerPrefs.GetFloat("B_Seconds")
                || PlayerPrefs.GetFloat("B_Seconds") == 0 && Panel.GetComponent<Matrix>().Stop_Win == true)
            {
                PlayerPrefs.SetString("Best_Time_String", time);
                PlayerPrefs.SetFloat("B_Seconds", Mathf.Round(t));
                PlayerPrefs.Save();
            }

            best_seconds = PlayerPrefs.GetFloat("B_Seconds");
            
        }
        
        if (Panel.GetComponent<Matrix>().Size == 5)
        {
           
            if (Panel.GetComponent<Matrix>().Stop_Win == true && System.Math.Round(t) < PlayerPrefs.GetFloat("B_Seconds_5x5") 
                || PlayerPrefs.GetFloat("B_Seconds_5x5") == 0 && Panel.GetComponent<Matrix>().Stop_Win == true)
            {
                PlayerPrefs.SetString("Best_Time_String_5x5", time);
                PlayerPrefs.SetFloat("B_Seconds_5x5", Mathf.Round(t));
                PlayerPrefs.Save();
            }

            best_seconds = PlayerPrefs.GetFloat("B_Seconds_5x5");
        }

        // Rewrites on every frame while the win holds, but time is frozen, so the saved string
        // stays the same.
        if (Panel.GetComponent<Matrix>().Stop_Win == true && Panel.GetComponent<Score_2>().Record_new == true
            && Panel.GetComponent<Matrix>().Size == 4)
        {
            PlayerPrefs.SetString("BestTime+Record", time);
            PlayerPrefs.Save();

            Time_and_Record.text = "Best Time + Record: " + PlayerPrefs.GetString("BestTime+Record");
        }


        if (Panel.GetComponent<Matrix>().Size == 4)
        {

            best_time.text = "Best Time: " + PlayerPrefs.GetString("Best_Time_String");
        }

        if (Panel.GetComponent<Matrix>().Size == 5)
        {
            
            best_time.text = "Best Time: " + PlayerPrefs.GetString("Best_Time_String_5x5");
        }

        
        
        if (Panel.GetComponent<Matrix>().Stop_Win == true)
        {
            now_time.text = "Now Time: " + time;
        }

    }


}
