/*
 * Clicking moves the object named NewGameWindow to the position of Pos_1. Both lookups run in
 * Update every frame, so a click uses whatever the names resolved to on the last frame.
 */
using UnityEngine;

public class Restart : MonoBehaviour
{
    GameObject WindowNew;
    GameObject Pos_1;
    GameObject Yes;

    public int k;

    // Update is called once per frame
    void Update()
    {
        WindowNew = GameObject.Find("NewGameWindow");
        Pos_1 = GameObject.Find("Pos_1");
        Yes = GameObject.Find("YES");
    }

    void OnMouseDown()
    {
        WindowNew.transform.position = Pos_1.transform.position; 
    }
}
