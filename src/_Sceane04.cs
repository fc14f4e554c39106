/*
 * On click, loads the scene at build index 4.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class _Sceane04 : MonoBehaviour {

	void OnMouseDown()
    {
        SceneManager.LoadScene(4);
    }
}
