/*
 * Moves this Kalash to emptyObject's position when OnPokypBuy raises its matching name, and
 * unsubscribes on destroy so the static event drops it.
 */
using UnityEngine;

public class Kalash : MonoBehaviour
{
    public Transform emptyObject;
    public bool isBought;
      private void Delete(string name){
      

        if(name == "Хочу калаш" && gameObject.GetComponent<Kalash>() != null)
        {
            transform.position = emptyObject.position;
        }
    }
    void Start()
    {
      NewBehaviourScript.OnPokypBuy += Delete;
    }
    void OnDestroy(){
       NewBehaviourScript.OnPokypBuy -= Delete; 
    }
}
