/*
 * Clicking reloads the currently loaded scene through Application.LoadLevel.
 */
using UnityEngine;

public class ReloadeSceane : MonoBehaviour
{
    void OnMouseDown()
    {
        Application.LoadLevel(Application.loadedLevel);
    }
}
