using UnityEngine;

public class Array : MonoBehaviour
{
    public int n;
    public int l;
    public int[,] m= new int[4, 4];
    // Start is called before the first frame update
    void Start()
    {

        
        
        for (int i = 0; i <=4; i++)
        {
          

        }
    }

    // Update is called once per frame
    void Update()
    {
        // Length counts every element of the 4 by 4 array, so l becomes 16.
        l = m.Length;
    }
}
