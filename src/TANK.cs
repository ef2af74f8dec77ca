/*
 * Runs the shop player. It handles mouse look and WASD movement, jumping while grounded, and a
 * 15-unit ray from the head. Pressing E on a "pet" object collects it for 200 money, and pressing
 * E on a gun buys it or takes it back. Bought guns are stored through Inventory.AddNewItem, and
 * the static money balance is drawn with OnGUI and read by Timer for the end panels.
 */
using TMPro;
using UnityEngine;

public class TANK : MonoBehaviour
{
   
     /// <summary>
     /// Static, so the balance is shared across scripts and is not reset when a scene reloads.
     /// </summary>
     public static int  money = 1000;

    Rigidbody rb;

    [SerializeField] private float speed = 10f;

    public float jump = 5f;
    public float headX;
    public float headY;
    public int coin;
    public GameObject head;
    public GameObject Kalas;

   public TMP_Text textObject;
   public TMP_Text textObjectK;
   public string Price = "глок";
   
    public int price;
    public int price2;
   
  

 public bool Grounded = true;
 
 public bool isTakeGlock = true;
 public bool isTakeKalash = true;
 public bool isTakeAwp = true;

  public AudioClip Sound;
   public AudioClip Sound2;

public Transform throwPosition;  
   
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        textObject.gameObject.SetActive(false);
        textObject.SetText(Price);

    }
    void Update()
    {
        float mouseX = Input.GetAxis("Mouse X");

        float mouseY = Input.GetAxis("Mouse Y");

        headX += mouseX;

        headY += mouseY;

        headY = Mathf.Clamp(headY, -50, 50);

       head.transform.rotation = Quaternion.Euler(-headY, headX, 0);

        float MoveV = Input.GetAxisRaw("Vertical");

        float MoveH = Input.GetAxisRaw("Horizontal");

        // The body turns only by yaw; the head's pitch is applied separately above.
        transform.Rotate(Vector3.up * mouseX);

        transform.Translate(Vector3.forward * (MoveV * speed * Time.deltaTime));


        // Strafing adds to the forward move, so diagonal input moves faster than a single axis.
        transform.Translate(Vector3.right * (MoveH * speed * Time.deltaTime));

if(Input.GetKeyDown(KeyCode.Space) && Grounded){
    Jump();
}
         
        Ray ray = new Ray(head.transform.position, head.transform.forward * 111);
        Debug.DrawRay(head.transform.position, head.transform.forward * 111, Color.white);

        RaycastHit hit;
        

// The result is checked through hit.collider, which stays null when nothing is within 15 units.
Physics.Raycast(ray, out hit, 15f);
if(hit.collider != null)
       
        {
          
        if (hit.collider.tag == "pet")
        {
            if (Input.GetKeyDown(KeyCode.E))
            {
                Destroy(hit.collider.gameObject);
                money += 200;

            }
        }



        // Prices are 100 for glock, 200 for kalash and 300 for awp; guns flagged isBought cost
        // nothing. For example, 250 money buys a kalash and leaves 50, after which an awp plays
        // Sound2 and is not taken.
        if(hit.collider.tag == "glock" || hit.collider.tag == "kalash" || hit.collider.tag == "awp")
        {
 if (Input.GetKeyDown(KeyCode.E))
            {   
     Sprite itemImage = null;
     switch(hit.collider.tag)
     {
        case "glock":
        // Each tag assumes the hit object carries the matching Glock, Awp or Kalash component.
        if(hit.collider.GetComponent<Glock>().isBought)
{
    itemImage = GetComponent<Inventory>().glock;
    Destroy(hit.collider.gameObject);
}
            else if (money >= 100)
            {
        itemImage = GetComponent<Inventory>().glock;
        Destroy(hit.collider.gameObject);
        money -= 100;
        GetComponent<AudioSource>().PlayOneShot(Sound);
            }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(Sound2);
         }
        break;
        case "awp":
        if(hit.collider.GetComponent<Awp>().isBought)
        {
    itemImage = GetComponent<Inventory>().AwpSprite;
    Destroy(hit.collider.gameObject);
        }
            else if (money >= 300)
            {
        itemImage = GetComponent<Inventory>().AwpSprite;
        Destroy(hit.collider.gameObject);
        money -= 300;
        GetComponent<AudioSource>().PlayOneShot(Sound);
            }
        else
        {
            GetComponent<AudioSource>().PlayOneShot(Sound2);
            }
        break;
        case "kalash":
         if(hit.collider.GetComponent<Kalash>().isBought)
         {
    itemImage = GetComponent<Inventory>().Ak47Sprite;
    Destroy(hit.collider.gameObject);
         }
            else if (money >= 200)
            {
        itemImage = GetComponent<Inventory>().Ak47Sprite;
        Destroy(hit.collider.gameObject);
        money -= 200;
        GetComponent<AudioSource>().PlayOneShot(Sound);
            }
        
        else
        {
            GetComponent<AudioSource>().PlayOneShot(Sound2);
        }
        break;
     }
        // When a purchase fails, itemImage is still null, and AddNewItem writes null into the
        // first empty slot, so the inventory is unchanged.
        GetComponent<Inventory>().AddNewItem(itemImage);
            }
    }else
    {
        // Looking at anything other than a gun hides the price text, which Start had set to Price
        // and hidden.
        textObject.gameObject.SetActive(false);
    }

        }
    }
       
     

   private void Jump(){
            rb.AddForce(Vector3.up * jump, ForceMode.Impulse);  
            // Grounded stays false until a collision with a "Ground" object, so the player cannot
            // jump again in mid-air.
            Grounded = false;
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Ground"))
        {
            Grounded = true;  
        }
    }


 void OnGUI()
    {
        // Draws the balance every GUI event in a fixed 200 by 50 box at the top left.
        GUI.Box(new Rect(10, 10, 200, 50), "Деньги: " + money.ToString());
    }
}
