/*
 * Moves this AWP to emptyObject's position whenever the static OnPokypBuy event raises the name it
 * checks for, and stops listening when destroyed.
 */
using UnityEngine;

public class Awp : MonoBehaviour
{
    public bool isBought;
    public Transform emptyObject;
    private void Delete(string name){
      

        if(name == "Хочу авп" && gameObject.GetComponent<Awp>() != null)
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
