/*
 * On click, destroys the first object named "One shot audio", if any.
 */
using UnityEngine;

public class zNext : MonoBehaviour {

void OnMouseDown()
    {
        if (GameObject.Find("One shot audio"))
        {
            Destroy(GameObject.Find("One shot audio"));
        }
    }
}
