/*
 * Hides the settings window by moving it to (1000, 0) and zeroing Setting's k, either when this
 * object is clicked or when the menu button's Menu_Mode sets Activetes. That flag is then cleared,
 * so the hide runs once per setting. Both objects are found by name in Start.
 */
using UnityEngine;

public class Close : MonoBehaviour
{
    GameObject Setting;
    public GameObject TimePoint_Close;
    GameObject Menu_Button;
    void Start()
    {
        Menu_Button = GameObject.Find("Button");
        this.Setting = GameObject.Find("Setting");
    }

  
    void Update()
    {
        if (Menu_Button != null && this.Setting != null)
        {
            if (Menu_Button.GetComponent<Menu_Mode>().Activetes == true)
            {

                this.Setting.GetComponent<Setting>().Window.transform.position = new Vector2(1000,0);
                this.Setting.GetComponent<Setting>().k = 0;
                Menu_Button.GetComponent<Menu_Mode>().Activetes = false;
            }
        }
    }
   


    private void OnMouseDown()
    {
        this.Setting.GetComponent<Setting>().Window.transform.position = new Vector2(1000, 0);
        this.Setting.GetComponent<Setting>().k = 0;

    }
}
