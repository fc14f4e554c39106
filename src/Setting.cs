/*
 * Moves a settings window onto TimePoint when this object is clicked and keeps Check true only
 * while the window sits there. Once the Panel's Matrix reports a win, Can_Open turns false and is
 * never set back, so clicks no longer move the window.
 */
using UnityEngine;

public class Setting : MonoBehaviour
{

    public GameObject Window;
    public GameObject TimePoint;

    public GameObject Close;
    private GameObject Panel;

    public bool Check;

    public int k;
    private bool Can_Open = true;

    void Start() 
    {
        Panel = GameObject.Find("Panel");
    }

    void Update() 
    {
        if (Window.transform.position != TimePoint.transform.position)
        {
            Check = false;
        }

        if (Panel.GetComponent<Matrix>().Stop_Win == true)
        {
            Can_Open = false;
        }
    }

    void OnMouseDown()
    {
        

        if (Can_Open == true)
        {
            
            Window.transform.position = TimePoint.transform.position;
        }
        

        // Unity's Vector3 == allows tiny differences, so Check also becomes true when the window
        // is already at TimePoint, even after a win.
        if (Window.transform.position == TimePoint.transform.position)
        {
            Check = true;
            
        }

    }
}
