/*
 * Moves its object left by 0.002 units per frame until x drops below -6.5, then right until x
 * passes 7.5, and repeats. Because the step ignores Time.deltaTime, the speed depends on the frame
 * rate.
 */
using UnityEngine;

public class Sceane : MonoBehaviour
{ 
    bool Moving_Right;
    bool b;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        
    }

    void Update()
    {
        if (gameObject.transform.position.x > -6.5f && Moving_Right == false)
            gameObject.transform.Translate(new Vector2(-1.0f, 0.0f) * 0.002f);

        if(gameObject.transform.position.x<-6.5f)
        Moving_Right = true;

        if (Moving_Right == true)
            gameObject.transform.Translate(new Vector2(1.0f, 0.0f) * 0.002f);

        if (gameObject.transform.position.x > 7.5f && Moving_Right == true)
            Moving_Right = false;
            
}
}
