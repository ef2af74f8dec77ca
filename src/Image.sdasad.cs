/*
 * An empty component with no behaviour of its own.
 */
using UnityEngine;

public class sdasad : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
