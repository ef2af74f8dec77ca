/*
 * Remembers, in the static Kasanie, the tag of the last glock, kalash or awp object this object
 * collided with. The value stays until another such collision and is null before the first one.
 */
using UnityEngine;

public class Touching : MonoBehaviour
{
   public static string Kasanie;
    // Update is called once per frame
    void Update()
    {
        
    }

void OnCollisionEnter(Collision collision)
 {
     if(collision.collider.CompareTag("glock"))
     {
Kasanie = "glock";
Debug.Log("gl");

     }
        if(collision.collider.CompareTag("kalash"))
     {
Kasanie = "kalash";
Debug.Log("kl");
     }
        if(collision.collider.CompareTag("awp"))
     {
Kasanie = "awp";
Debug.Log("aw");

     }
 }
}
