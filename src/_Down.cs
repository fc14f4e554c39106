/*
 * Scrolls the object named "Array_Elements" down when this object is pressed: 0.2 units on the
 * press and 0.1 more on each frame the press stays held.
 */
using UnityEngine;

public class _Down : MonoBehaviour
{
    GameObject ObjectsDown;

    void Start()
    {
        ObjectsDown = GameObject.Find("Array_Elements");
    }

    void OnMouseDown()
    {
        // Translate without a Space argument moves along the object's own axes, so a rotated
        // Array_Elements moves along its rotated down.
        ObjectsDown.transform.Translate(Vector2.down * 0.2f);
    }

    void OnMouseDrag()
    {
        ObjectsDown.transform.Translate(Vector2.down * 0.1f);
    }
}
