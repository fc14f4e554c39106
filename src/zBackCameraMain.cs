/*
 * Returns from the menu view on click. Start looks up the cameras and canvases by name, and
 * OnMouseDown shows the main camera and canvas while hiding the menu camera and mode canvas.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class zBackCameraMain : MonoBehaviour {

    GameObject Main_Camera;
    GameObject Camera_Menu;
    GameObject Canvas_Main;
    GameObject Canvas_Mode;
    GameObject Menu_Button;

	// Use this for initialization
	void Start () {
        Menu_Button = GameObject.Find("Button");
        Canvas_Main = GameObject.Find("Canvas");
        Canvas_Mode = GameObject.Find("Canvas_Mode");
        Main_Camera = GameObject.Find("Main Camera");
        Camera_Menu = GameObject.Find("_Camera_2");
    }

    void OnMouseDown()
    {
        Canvas_Main.active = true;
        Camera_Menu.active = false;
        Main_Camera.active = true;
        Canvas_Mode.active = false;
    }
}
