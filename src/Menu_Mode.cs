/*
 * Switches from the main menu to the mode-selection view when this object is clicked. Start looks
 * up two canvases and two cameras by name and hides the mode canvas; OnMouseDown shows that canvas
 * and the second camera and hides the main ones.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu_Mode : MonoBehaviour
{
    GameObject Main_Camera;
    GameObject Camera_Menu;
    GameObject Canvas_Main;
    GameObject Canvas_Mode;
    public bool Activetes;

    // Start is called before the first frame update
    void Start()
    {
        // GameObject.Find returns only active objects, so all four must be active when the scene
        // starts.
        Canvas_Main = GameObject.Find("Canvas");
        Canvas_Mode = GameObject.Find("Canvas_Mode");
        Main_Camera = GameObject.Find("Main Camera");
        Camera_Menu = GameObject.Find("_Camera_2");
        Canvas_Mode.active = false; 
    }

    void OnMouseDown()
    {
        Activetes = true;
        Canvas_Mode.active = true;
        Main_Camera.active = false; 
        Canvas_Main.active = false;
        Camera_Menu.active = true; 
    }
}
