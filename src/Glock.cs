/*
 * Moves this Glock to emptyObject's position whenever the static OnPokypBuy event raises its
 * matching name, and unsubscribes on destroy.
 */
using UnityEngine;

public class Glock : MonoBehaviour
{
    /// <summary>
    /// Set true by Inventory when the gun is dropped, so TANK hands it back for free.
    /// </summary>
    public bool isBought;
    public Transform emptyObject;

    private void Delete(string name)
    {
        if (name == "Хочу глок" && gameObject.GetComponent<Glock>() != null)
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
