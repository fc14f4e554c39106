using UnityEngine;

/// <summary>
/// Same as Pos_01 at a different height.
/// </summary>
public class Pos_02 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // y is forced every frame; x is left free.
        gameObject.transform.position = new Vector2(gameObject.transform.position.x, -5.37f);
    }
}
