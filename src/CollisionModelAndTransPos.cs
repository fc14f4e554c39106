/*
 * Each frame tests one entry of ButtonPoint against this object's position, and stores the
 * straight-line gap in s when the two share an x or a y exactly. Entries closer than 3 units are
 * stored in array, with their gaps in Way, and x mirrors the x of array's fourth slot.
 */
using UnityEngine;

public class CollisionModelAndTransPos : MonoBehaviour
{
    public Transform[] array;
    public Transform[] ButtonPoint;

    public Transform a1;
    public Transform a2;
    public Transform a3;
    public Transform a4;
    public float s;
    public float p;
    int k;
    int i;
    public float x;
    public float y;
    float x1;
    float x2;
    float x3;
    float x4;
    float y1;
    float y2;
    float y3;
    float y4;
    /// <summary>
    /// Way[k] holds the gap for array[k], filled in the order matches are found.
    /// </summary>
    public float[] Way = new float[4];
    void Start()
    {



    }

    // Update is called once per frame
    void Update()
    {
        
        // Float equality means only exactly aligned points update s; otherwise s keeps the value
        // from an earlier frame.
        if (transform.position.y == ButtonPoint[i].transform.position.y)
        {
            if (transform.position.x > ButtonPoint[i].transform.position.x)
            {
                s=transform.position.x - ButtonPoint[i].transform.position.x;
            }
        }
        if (transform.position.y == ButtonPoint[i].transform.position.y)
        {
            if (transform.position.x < ButtonPoint[i].transform.position.x)
            { 
                s=  ButtonPoint[i].transform.position.x - transform.position.x;
            }
        }

        if (transform.position.x == ButtonPoint[i].transform.position.x)
        {
            if (transform.position.y > ButtonPoint[i].transform.position.y)
            {
                s = transform.position.y - ButtonPoint[i].transform.position.y;
            }
        }
        if (transform.position.x == ButtonPoint[i].transform.position.x)
        {
            if (transform.position.y < ButtonPoint[i].transform.position.y)
            {
                s = ButtonPoint[i].transform.position.y - transform.position.y;
            }
        }
        // Re-reads the positions of array's first four slots every frame, so they follow any slot
        // replaced below.
        if (k <= 4)
        {
            x1 = array[0].transform.position.x;
            x2 = array[1].transform.position.x;
            x3 = array[2].transform.position.x;
            x4 = array[3].transform.position.x;
            y1 = array[0].transform.position.y;
            y2 = array[1].transform.position.y;
            y3 = array[2].transform.position.y;
            y4 = array[3].transform.position.y;
        }

        // For example, this object at (0, 0) and a point at (0, 2) give s = 2, which passes, while
        // a point at (0, 3) gives s = 3 and is ignored.
        if (s<3&& s>0)
        {
            if (transform.position.y == ButtonPoint[i].transform.position.y || transform.position.x == ButtonPoint[i].transform.position.x)
            {
                // Only the first four points that match are kept, each once; array and Way need at
                // least four slots.
                if (k < 4 && System.Array.IndexOf(array, ButtonPoint[i], 0, k) < 0)
                {
                    Debug.Log(k);
                    Way[k] = s;
                    array[k] = ButtonPoint[i];
                    k++;
                }
                
            }
        }
        // x4 was read before this frame's match was stored, so x lags a newly filled fourth slot
        // by one frame.
        x=x4;
       



        // i runs from 0 to 14, one point a frame, so ButtonPoint needs at least 15 entries.
        if (i == 14)
        {
            i = -1;
        }
        i++;
    }


}
