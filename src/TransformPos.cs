/*
 * Slides this object toward EndPoint while the left mouse button is held, as long as the two share
 * an exact x or y coordinate and the gap s along that axis is under 3.
 */
using UnityEngine;

public class TransformPos : MonoBehaviour
{
    bool PressKey;
    public Transform EndPoint;
    public float s;
    


    void Start()
    {
        
    }

    void Update()
    {
        // These are exact float comparisons with no rounding, so a coordinate that is off by a
        // tiny amount counts as not aligned.
        if (transform.position.y == EndPoint.transform.position.y)
        {
            if (transform.position.x > EndPoint.transform.position.x)
            {
                s = transform.position.x - EndPoint.transform.position.x;
            }
        }

        if (transform.position.y == EndPoint.transform.position.y)
        {
            if (transform.position.x < EndPoint.transform.position.x)
            {
                s = EndPoint.transform.position.x - transform.position.x;
            }
        }

        if (transform.position.x == EndPoint.transform.position.x)
        {
            if (transform.position.y > EndPoint.transform.position.y)
            {
                s = transform.position.y - EndPoint.transform.position.y;
            }
        }

        if (transform.position.x == EndPoint.transform.position.x)
        {
            if (transform.position.y < EndPoint.transform.position.y)
            {
                s = EndPoint.transform.position.y - transform.position.y;
            }
        }

        // Input.GetMouseButton(0) is true while the button is held anywhere, not only over this
        // object. MoveTowards moves at most 1 unit per frame and stops exactly at EndPoint.
        // Example: a gap of 2.5 closes over three frames, and the last frame covers 0.5.
        if (Input.GetMouseButton(0) && s < 3)
        {
            if (transform.position.x == EndPoint.transform.position.x || transform.position.y == EndPoint.transform.position.y)
            {

                transform.position = Vector3.MoveTowards(transform.position, EndPoint.position, 1f);
            }
        }
    }

}
