/*
 * Runs a drag-and-drop inventory of Image slots. DragItem lifts a slot's sprite into bufferSprite,
 * which follows the mouse, and itemDetect records the hovered slot. On left-button release the
 * held sprite fills an empty slot, swaps with a filled one, or, over the slot named "trash", is
 * thrown out as a weapon prefab.
 */
using UnityEngine;
using UnityEngine.UI;

public class inventory1 : MonoBehaviour
{
	public Sprite glock;
	public Sprite ak47;
	public Sprite awp;
	public GameObject inventoryPanel;
	public GameObject bufferSprite;
	public GameObject[] items = new GameObject[9];

	public GameObject currentItem;

	public Transform glockObj;

	public Transform ak47Obj;

	public Transform awpObj;

	public Transform dropObj;

	private void Start()
	{
		items[0].GetComponent<Image>().sprite = glock;
		items[1].GetComponent<Image>().sprite = ak47;
		items[2].GetComponent<Image>().sprite = awp;
	}
	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.T))
		{
			inventoryPanel.active = !inventoryPanel.active;
		}
		if (Input.GetMouseButtonUp(0) && currentItem != null)
		{
			// DropDetect maps the held sprite to a prefab, which is spawned here and pushed
			// forward with force 500.
			if (currentItem.name == "trash")
			{
				DropDetect();
				if (dropObj != null)
				{
					Instantiate(dropObj, transform.position, Quaternion.identity).GetComponent<Rigidbody>().AddForce(transform.forward * 500f);
					bufferSprite.GetComponent<Image>().sprite = null;
					bufferSprite.SetActive(false);
					dropObj = null;
				}
			}
			else if (currentItem.GetComponent<Image>().sprite == null)
			{
				currentItem.GetComponent<Image>().sprite = bufferSprite.GetComponent<Image>().sprite;
				bufferSprite.GetComponent<Image>().sprite = null;
				bufferSprite.SetActive(false);
			}
			else if (bufferSprite.GetComponent<Image>().sprite != null)
			{
				// A filled slot trades sprites with the buffer, which stays visible holding the
				// slot's former item.
				Sprite sprite = currentItem.GetComponent<Image>().sprite;
				currentItem.GetComponent<Image>().sprite = bufferSprite.GetComponent<Image>().sprite;
				bufferSprite.GetComponent<Image>().sprite = sprite;
			}
		}
		Vector3 mousePosition = Input.mousePosition;
		// Keeps the dragged sprite offset by (-25, 2) pixels from the cursor.
		bufferSprite.transform.position = mousePosition + new Vector3(-25f, 2f, 0f);
	}
	public void AddNewItem(Sprite itemImage)
	{
		// Puts the item in the first slot without a sprite. If every slot is filled, the item is
		// ignored.
		foreach (GameObject item in items)
		{
			if (item.GetComponent<Image>().sprite == null)
			{
				item.GetComponent<Image>().sprite = itemImage;
				break;
			}
		}
	}
	public void DragItem(GameObject dragSlot)
	{
		Debug.Log(dragSlot.name);
		if (dragSlot.GetComponent<Image>().sprite != null && bufferSprite.GetComponent<Image>().sprite == null)
		{
			Debug.Log("YEAPs");
			bufferSprite.GetComponent<Image>().sprite = dragSlot.GetComponent<Image>().sprite;
			bufferSprite.SetActive(true);
			dragSlot.GetComponent<Image>().sprite = null;
		}
	}
	public void itemDetect(GameObject thisItem)
	{
		currentItem = thisItem;
		Debug.Log(thisItem.name);
	}
	public void DropDetect()
	{
		// Leaves dropObj unchanged if the held sprite matches none of the three weapons.
		if (bufferSprite.GetComponent<Image>().sprite == glock)
		{
			dropObj = glockObj;
		}
		else if (bufferSprite.GetComponent<Image>().sprite == ak47)
		{
			dropObj = ak47Obj;
		}
		else if (bufferSprite.GetComponent<Image>().sprite == awp)
		{
			dropObj = awpObj;
		}
	}
}
