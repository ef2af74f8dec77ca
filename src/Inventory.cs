/*
 * Runs a nine-slot drag-and-drop inventory held as sprites on UI Images. DragItem lifts a slot's
 * sprite into bufferSprite, which follows the mouse. itemDetect records the slot under the cursor,
 * and releasing the right mouse button places, swaps or throws the carried sprite. Throwing into
 * the slot named "trash" uses DropDetect to map the sprite back to a gun prefab and spawns that
 * prefab marked as bought. AddNewItem is how TANK stores purchases.
 */
using UnityEngine;
using UnityEngine.UI;

public class Inventory : MonoBehaviour
{
    public Sprite glock;
    public Sprite Ak47Sprite;
    public Sprite AwpSprite;

    public GameObject[] items = new GameObject[9];
    public GameObject inventoryPanel;
    public GameObject bufferSprite;
    public GameObject currentItem;

    public Transform glockObj;
    public Transform ak47Obj;
    public Transform awpObj;
    public Transform dropObj;

    void Start(){
    }

    void Update(){
     // T toggles the whole inventory panel.
     if(Input.GetKeyDown(KeyCode.T)){
        inventoryPanel.active = !inventoryPanel.active;
     }

    
      // A right-button release acts only once itemDetect has recorded a slot.
      if(Input.GetMouseButtonUp(1) && currentItem != null){
        if(currentItem.name == "trash"){
         DropDetect();
         // dropObj stays null when the carried sprite matches none of the three gun sprites, so
         // nothing is thrown and the sprite stays carried.
         if(dropObj != null){
         Transform instantiatedObject = Instantiate(dropObj, transform.position, Quaternion.identity);
          // The prefab spawns at the player's position and is pushed forward with a force of 500.
          // It is flagged isBought so TANK gives it back without charging again.
          instantiatedObject.GetComponent<Rigidbody>().AddForce(transform.forward*500f);
          if(instantiatedObject.GetComponent<Kalash>())
          {
            instantiatedObject.GetComponent<Kalash>().isBought = true;
          }
            if(instantiatedObject.GetComponent<Glock>())
          {
            instantiatedObject.GetComponent<Glock>().isBought = true;
          }
            if(instantiatedObject.GetComponent<Awp>())
          {
           instantiatedObject.GetComponent<Awp>().isBought = true;
          }
          bufferSprite.GetComponent<Image>().sprite = null;
          bufferSprite.SetActive(false);
          dropObj = null;
         }
        }else if(currentItem.GetComponent<Image>().sprite == null){
            currentItem.GetComponent<Image>().sprite = bufferSprite.GetComponent<Image>().sprite;
            bufferSprite.GetComponent<Image>().sprite = null;
            bufferSprite.SetActive(false);
        }else if(bufferSprite.GetComponent<Image>().sprite != null){
            Sprite bufferObject = currentItem.GetComponent<Image>().sprite;
            currentItem.GetComponent<Image>().sprite = bufferSprite.GetComponent<Image>().sprite;
            bufferSprite.GetComponent<Image>().sprite = bufferObject;
        }
      }

             Vector3 mousePosition = Input.mousePosition;
            
            // The mouse position is in screen pixels, so the carried sprite sits 25 pixels left of
            // and 2 pixels above the cursor.
            bufferSprite.transform.position = mousePosition + new Vector3(-25,2,0);
    }

    /// <summary>
    /// Fills the first empty slot in array order. When all nine slots are full the item is silently
    /// not stored.
    /// </summary>
    public void AddNewItem(Sprite itemImage){
     foreach(var item in items){
        if(item.GetComponent<Image>().sprite == null){
            item.GetComponent<Image>().sprite = itemImage;
            return;
        }
       }
    }

    public void DragItem(GameObject dragSlot){
      
 Debug.Log(dragSlot.name);

     // A sprite is picked up only when the slot has one and nothing is already carried, so only
     // one item is carried at a time.
     if(dragSlot.GetComponent<Image>().sprite != null && bufferSprite.GetComponent<Image>().sprite == null){
Debug.Log("YEAPs");
     bufferSprite.GetComponent<Image>().sprite = dragSlot.GetComponent<Image>().sprite;
     bufferSprite.SetActive(true);
     dragSlot.GetComponent<Image>().sprite = null;
        }
    }

    /// <summary>
    /// Records the slot that the next right-button release acts on.
    /// </summary>
    public void itemDetect(GameObject thisItem)
    {
     currentItem = thisItem;
     Debug.Log(thisItem.name);
    }
   /// <summary>
   /// Compares the carried sprite by reference against the three configured sprites and leaves
   /// dropObj unchanged when none matches.
   /// </summary>
   public void DropDetect(){
    if(bufferSprite.GetComponent<Image>().sprite == glock){
    dropObj = glockObj;
   }
   else if(bufferSprite.GetComponent<Image>().sprite == Ak47Sprite){
    dropObj = ak47Obj;
   }
     else if(bufferSprite.GetComponent<Image>().sprite == AwpSprite){
    dropObj = awpObj;
   }
   }
}
