/*
 * Counts the player's moves on a 4x4 or 5x5 board, shows the count, and on a win stores move
 * records and a win total in PlayerPrefs. Update detects a move by comparing the rounded positions
 * of N0 and TimePoint, then pulls TimePoint onto N0 so the same move is not counted twice. All win
 * handling reads the Matrix component on the object named "Panel": its Stop_Win flag and its Size.
 * Because Update runs every frame, the win blocks run again on each frame while Stop_Win stays
 * true, and the record writes repeat until a reload makes the stored record equal g.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class Score_2 : MonoBehaviour
{
    public bool Reck1;
    public bool Reck2;
    public bool Reck3;
    public bool Reck4;
    public bool Wins_T;

    private GameObject Panel;

    private Matrix ScriptWin;

    public bool Record_new;

    /// <summary>
    /// Move count. It starts at -1, so the first mismatch between N0 and TimePoint that Update sees
    /// brings it to 0.
    /// </summary>
    public int g;
    private int k;
    /// <summary>
    /// Win total read from "Wins" at Start and raised at most once per win through the Wins_T
    /// latch.
    /// </summary>
    private int Win_Count;

    /// <summary>
    /// Keeps the Start value of "Wins" so the reload block can tell that a win has written a new
    /// total.
    /// </summary>
    private int S_Wins;

    public int IntRecord_4x4;
    public int IntScore;

    public int IntRecord_5x5;
    public string score;
    public string record;

    public Transform N0;
    public double x1;
    public double y1;
    public double x2;
    public double y2;
    public Transform TimePoint;

    public Text ScoreText;
    public Text RecordText;
    public Text Score_F;

    public Text Wins;

    public string Mode_Check;
    /// <summary>
    /// Loads the stored record that matches Size and Mode_Check into RecordText; a Size other than
    /// 4 or 5 leaves the text unchanged. GetInt returns 0 for a missing key, which the checks in
    /// Update treat as no record yet.
    /// </summary>
    void Start() 
    {
        Win_Count = PlayerPrefs.GetInt("Wins");
        Wins_T = false;

        Panel = GameObject.Find("Panel");
        ScoreText.text = "0";
        g = -1;

        // Rounding to three decimals means position differences below about 0.0005 are not counted
        // as a move.
        x1 = System.Math.Round(N0.transform.position.x, 3);
        y1 = System.Math.Round(N0.transform.position.y, 3);
        x2 = System.Math.Round(TimePoint.transform.position.x, 3);
        y2 = System.Math.Round(TimePoint.transform.position.y,3);

        S_Wins = PlayerPrefs.GetInt("Wins");

       
        if (Panel.GetComponent<Matrix>().Size == 4)
        {
           if (Mode_Check != "Image_01")
            {
                IntRecord_4x4 = PlayerPrefs.GetInt("Records");
            }

           if (Mode_Check == "Image_01")
           {
                IntRecord_4x4 = PlayerPrefs.GetInt("Mode_Image_01");
           }

           
            record = IntRecord_4x4.ToString();
            RecordText.text = record;

        }

        if (Panel.GetComponent<Matrix>().Size == 5)
        {
             IntRecord_5x5 = PlayerPrefs.GetInt("Records_5x5");
             record = IntRecord_5x5.ToString();
             RecordText.text = record;
        }
    }

    
    void Update() 
    {
        x1 = System.Math.Round(N0.transform.position.x, 3);
        y1 = System.Math.Round(N0.transform.position.y, 3);
        x2 = System.Math.Round(TimePoint.transform.position.x, 3);
        y2 = System.Math.Round(TimePoint.transform.position.y, 3);

       
        
            // Any change in N0's rounded position counts one move. Example: N0 at (1, 2) and
            // TimePoint at (0, 2) raise g from 4 to 5, and TimePoint moves to (1, 2), so the next
            // frame compares equal.
            if (x1 != x2 || y1 != y2)
            {
                g++;
                score = g.ToString();
                ScoreText.text = score;
                TimePoint.transform.position = N0.transform.position;
            }
        
        
        
        
        Reck1 = Panel.GetComponent<Matrix>().Check1;
        Reck2 = Panel.GetComponent<Matrix>().Check2;
        Reck3 = Panel.GetComponent<Matrix>().Check3;
        Reck4 = Panel.GetComponent<Matrix>().Check4;
        score = g.ToString();
        


        // Wins_T latches so Win_Count rises only once per win, even though Stop_Win stays true on
        // every later frame.
        if (Panel.GetComponent<Matrix>().Stop_Win == true && Wins_T == false)
        {
            
            Win_Count++;
            Wins_T = true;
        }

        // Shows the stored total, not Win_Count, so the label changes only after a block below
        // writes "Wins".
        Wins.text = "Wins: " + PlayerPrefs.GetInt("Wins").ToString();

        // A stored record of 0 means none yet, so any finished 4x4 game in scenes up to 2 sets it.
        // In image mode IntRecord_4x4 holds the image record, which must not replace "Records".
        if (g < IntRecord_4x4 && Panel.GetComponent<Matrix>().Stop_Win == true && Panel.GetComponent<Matrix>().Size == 4
                && Mode_Check != "Image_01"
                || IntRecord_4x4 == 0 && Panel.GetComponent<Matrix>().Stop_Win == true && Panel.GetComponent<Matrix>().Size == 4 && PlayerPrefs.GetInt("Sceane") <= 2)
        {
            Record_new = true;
            
            PlayerPrefs.SetInt("Records", g);
            PlayerPrefs.Save();
        }

        // 5x5 record, where 0 again means none is stored. IntRecord_5x5 is reloaded at the end of
        // each won frame, so after the first write g equals the record and this block stops
        // firing.
        if (g < IntRecord_5x5 && Panel.GetComponent<Matrix>().Stop_Win == true && Panel.GetComponent<Matrix>().Size == 5
                || IntRecord_5x5 == 0 && Panel.GetComponent<Matrix>().Stop_Win == true && Panel.GetComponent<Matrix>().Size == 5)
        {

            Record_new = true;
            PlayerPrefs.SetInt("Records_5x5", g);
            PlayerPrefs.SetInt("Wins", Win_Count);
            PlayerPrefs.Save();
        }

        
        // Writes the image record key. The first half tests neither Mode_Check nor the scene, so a
        // lower move count in either 4x4 mode reaches this key; the 0 case needs "Sceane" equal to
        // 3.
        if (g < IntRecord_4x4 && Panel.GetComponent<Matrix>().Stop_Win == true 
                && Panel.GetComponent<Matrix>().Size == 4
                || IntRecord_4x4 == 0 && Panel.GetComponent<Matrix>().Stop_Win == true 
                && Panel.GetComponent<Matrix>().Size == 4 && PlayerPrefs.GetInt("Sceane") == 3)
        {
            Record_new = true;

            PlayerPrefs.SetInt("Records_Image_01", g);
            PlayerPrefs.Save();
        }

        // Runs on every frame while the win holds and stores Win_Count, which the latch keeps at
        // most one above the Start value.
        if (Panel.GetComponent<Matrix>().Stop_Win == true & Panel.GetComponent<Matrix>().Size == 4) 
        {
            Score_F.text = "Score: " + score;
            PlayerPrefs.SetInt("Wins", Win_Count);
            PlayerPrefs.Save();
        }

        // The 5x5 branch stores Win_Count plus 9, after the record block above stored Win_Count
        // itself in the same frame.
        if (Panel.GetComponent<Matrix>().Stop_Win == true & Panel.GetComponent<Matrix>().Size == 5) 
        {
            Score_F.text = "Score: " + score;
            PlayerPrefs.SetInt("Wins", Win_Count + 9);
            PlayerPrefs.Save();
        }


        // Runs after the win has changed the stored "Wins" from the value read at Start, and
        // reloads the record text for the current mode.
        if (Panel.GetComponent<Matrix>().Size == 4 
                && Panel.GetComponent<Matrix>().Stop_Win == true && S_Wins != PlayerPrefs.GetInt("Wins"))
        {
            if (Mode_Check != "Image_01")
            {
                IntRecord_4x4 = PlayerPrefs.GetInt("Records");
            }

            if (Mode_Check == "Image_01")
            {
                IntRecord_4x4 = PlayerPrefs.GetInt("Mode_Image_01");
                
            }

            record = IntRecord_4x4.ToString();
            PlayerPrefs.SetInt("Wins", Win_Count);
            RecordText.text = record;
        }

        // Reloads on every won frame, so RecordText shows the 5x5 record just stored.
        if (Panel.GetComponent<Matrix>().Size == 5 && Panel.GetComponent<Matrix>().Stop_Win == true)
        {
            IntRecord_5x5 = PlayerPrefs.GetInt("Records_5x5");
            record = IntRecord_5x5.ToString();
            RecordText.text = record;
        }

        // The image mode record is kept under "Mode_Image_01", the key that Start and the reload
        // above read. Example: a stored 40 and g of 32 store 32, and on the next frame the check
        // 32 > 32 fails.
        if (Panel.GetComponent<Matrix>().Size == 4
            && Panel.GetComponent<Matrix>().Stop_Win == true && Mode_Check == "Image_01")
        {
            if (PlayerPrefs.GetInt("Mode_Image_01") > g || PlayerPrefs.GetInt("Mode_Image_01") == 0)
            {
                PlayerPrefs.SetInt("Mode_Image_01", g);
                PlayerPrefs.SetInt("Wins", Win_Count);
                PlayerPrefs.Save();
            }
        }

        
    }
   
}
