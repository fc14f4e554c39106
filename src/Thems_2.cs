/*
 * Sets the "S02" preference to 1 on the first click and copies a positive stored value into k each
 * frame, so once "S02" is above 0 the k++ from a click lasts only until the next Update.
 */
using UnityEngine;

public class Thems_2 : MonoBehaviour
{
    public int k;

    void Start()
    {
        k = PlayerPrefs.GetInt("S02");
        
    }

    
    void Update()
    {
        if (PlayerPrefs.GetInt("S02") > 0)
        {
            k = PlayerPrefs.GetInt("S02");
        }
    }

    void OnMouseDown()
    {
        
        k++;

        if (PlayerPrefs.GetInt("S02") == 0)
        {
            PlayerPrefs.SetInt("S02", 1);
        }
       
        PlayerPrefs.Save();

    }
}
