/*
 * Drives one board tile. Each frame it measures the gap between the tile and EndPoint along a
 * shared row or column, and a click swaps the tile with EndPoint when that gap is under 2 and the
 * game is not won. The swap uses TimePoint as scratch and leaves it at the tile's old position.
 * Clicks play a sound only when the _Click_Off component on "_Sound_On" has Sound_Click set. While
 * the Panel's Matrix reports a win, Update starts Banner, which requests a Google Mobile Ads
 * interstitial that OnAdLoaded then shows.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GoogleMobileAds.Api;

public class Test : MonoBehaviour
{
    private GameObject Panel;
    private GameObject Click_Change;
    private GameObject Music_Check;
    private bool On_Off;

    int n;

    public bool PressKey;
    public Transform TimePoint;
    public Transform EndPoint;
    public AudioClip Click_01;

    private bool Watch;


    private const string Big_banner_win = "YOUR_AD_UNIT_ID";
    private InterstitialAd ad;




    void Start()
    {
       Music_Check = GameObject.Find("_Music_On");
       Panel = GameObject.Find("Panel");



       n = 0;
    }

    public bool Check;
    public bool proof;
    public double s;
    public double x;
    public double y;

    public double xE;
    public double yE;

    public int k;

    void Update()
    {
        Click_Change = GameObject.Find("_Sound_On");

        x = System.Math.Round(transform.position.x, 3);
        y = System.Math.Round(transform.position.y, 3);

        xE = System.Math.Round(EndPoint.transform.position.x, 3);
        yE = System.Math.Round(EndPoint.transform.position.y, 3);

        // s is set only when the tile shares a row or column with EndPoint. Otherwise, or when
        // both coordinates match, it keeps its previous value. Example: a tile at (1.5, 2) with
        // EndPoint at (0, 2) gives s = 1.5.
        if (y == yE && x > xE)
        {
            s = x - xE;
        }

        if (y == yE && x < xE)
        {
            s = xE - x;
        }

        if (x == xE && y > yE)
        {
            s = y - yE;
        }

        if (x == xE && y < yE)
        {
            s = yE - y;
        }

        if (s < 2)
        {
            if (x == xE || y == yE)
            {
                proof = true;
            }

        }


        // A gap of 2 or more clears Check and proof and sets s back to 0.
        if (s >= 2)
        {
            if (x != xE || y != yE)
            {
                Check = false;
                proof = false;
                s = 0;
            }
        }
        

        // Banner is an iterator, so it runs as a coroutine.
        if (Panel.GetComponent<Matrix>().Stop_Win == true)
        {
            // This runs on every frame the win holds, so each of those frames starts a new Banner
            // that builds and requests another interstitial.
            StartCoroutine(Banner());
        }

    }

    int MyMethod2()
    {
        return n++;
    }

    /// <summary>
    /// Builds an interstitial for Big_banner_win, requests it, and subscribes OnAdLoaded to show
    /// it; the one yield waits for the end of the frame, and then the coroutine ends.
    /// </summary>
    IEnumerator Banner()
    {
        
        ad = new InterstitialAd(Big_banner_win);
        AdRequest request = new AdRequest.Builder()
        .AddTestDevice("SIMULATOR")
        .AddTestDevice("YOUR_TEST_DEVICE_ID")
        .Build();
        

        ad.LoadAd(request);
        ad.OnAdLoaded += OnAdLoaded;
        Watch = true;
        n++;
        yield return new WaitForEndOfFrame();
        
    }

    int MyMethod()
    {
        

        if (n < 0)
        {
            ad = new InterstitialAd(Big_banner_win);
            AdRequest request = new AdRequest.Builder()
            .AddTestDevice("SIMULATOR")
            .AddTestDevice("YOUR_TEST_DEVICE_ID")
            .Build();


            ad.LoadAd(request);
            ad.OnAdLoaded += OnAdLoaded;
            Watch = true;
            n++;
        }
        return n++;
    }

    /// <summary>
    /// Shows whichever interstitial ad refers to at that moment, which is the one built most
    /// recently.
    /// </summary>
    public void OnAdLoaded(object sender, System.EventArgs args)
    {
        ad.Show();
    }
    

    void OnMouseDown()
    {

        if (Click_Change.GetComponent<_Click_Off>().Sound_Click == true)
        {
            GetComponent<AudioSource>().Play();
        }

        
            // k counts clicks and wraps after reaching 2. If Update does not clear Check, the
            // first five clicks leave it true, true, false, true, false: k 0 to 1 sets it, k 1 to
            // 2 keeps it, and k at 2 clears it and wraps to 1.
            if (Check == true && k > 1)
            {
                Check = false;
            }

            if (Check == false && k <= 1)
            {
                Check = true;
            }

            if (k >= 2)
            {
                k = 0;
            }

            // A tile outside both EndPoint's row and its column cannot swap.
            if (x != xE && y != yE)
            {
                proof = false;
            }

            if (s < 2 && s > 0)
            {
                if (x == xE || y == yE)
                {
                    proof = true;
                }

            }

            // After the swap the tile stands at EndPoint's old spot and EndPoint at the tile's old
            // spot; proof is cleared, so the next swap needs a fresh check.
            if (proof && Panel.GetComponent<Matrix>().Stop_Win == false)
            {
                TimePoint.transform.position = transform.position;
                transform.position = EndPoint.position;
                EndPoint.transform.position = TimePoint.transform.position;
                proof = false;
            }

        


        k++;
    }

        
}
