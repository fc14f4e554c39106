using UnityEngine;

/// <summary>
/// Keeps this object at a fixed height.
/// </summary>
public class Pos_01 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // y is forced every frame; x is left free.
        gameObject.transform.position = new Vector2(gameObject.transform.position.x, -2.99f);
    }
}
