using UnityEngine;

public class _Up : MonoBehaviour {

    GameObject ObjectsUp;
	// Use this for initialization
	void Start () {
        
        ObjectsUp = GameObject.Find("Array_Elements");
    }
	
	// Update is called once per frame
	void Update () {
       
    }

    /// <summary>
    /// A click lifts Array_Elements by 0.2 units, and each drag frame lifts it by another 0.1.
    /// </summary>
    void OnMouseDown()
    {
        ObjectsUp.transform.Translate(Vector2.up * 0.2f);
    }
    void OnMouseDrag()
    {
        ObjectsUp.transform.Translate(Vector2.up * 0.1f);
    }
}
