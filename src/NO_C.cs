using UnityEngine;

/// <summary>
/// "No" button of the new-game dialog.
/// </summary>
public class NO_C : MonoBehaviour
{
    GameObject Window;
    GameObject Pos_1;
    // Start is called before the first frame update
    void Start()
    { 
        Window = GameObject.Find("NewGameWindow");
    }

    void OnMouseDown()
    {
        // Hides the dialog by moving it off-screen to x=1000.
        Window.transform.position = new Vector2(1000, 0); 
    }
}
