/*
 * Moves a first-person player from mouse and keyboard input. The mouse yaw and pitch are
 * accumulated into headX and headY, and the head is aimed from them; the body turns only by yaw
 * and walks forward or back. A ray from the head reaches five units: E destroys a "coin" it hits,
 * and holding E on a "gun" parents the gun to the head until E is released.
 */
using UnityEngine;


public class MouseLookMover : MonoBehaviour
{
    [SerializeField] private float speed = 10f;
 public float headX;
public float headY;
public int coin;
public GameObject head;
    void Update()
    {
float mouseX = Input.GetAxis("Mouse X");

        float mouseY = Input.GetAxis("Mouse Y");

        headX += mouseX;

        headY += mouseY;

        // Pitch is limited to 50 degrees up or down, while yaw is unbounded.
        headY = Mathf.Clamp(headY, -50, 50);

       // The head's world rotation is set directly from the totals, so it does not add onto the
       // body's own rotation.
       head.transform.rotation = Quaternion.Euler(-headY, headX, 0);

        float MoveV = Input.GetAxisRaw("Vertical");

        float MoveH = Input.GetAxisRaw("Horizontal");

        transform.Rotate(Vector3.up * mouseX);

        transform.Translate(Vector3.forward * (MoveV * speed * Time.deltaTime));

        // Ray normalises its direction, so the factor 111 only lengthens the debug line; the
        // 5-unit Raycast limit sets the reach.
        Ray ray = new Ray(head.transform.position, head.transform.forward * 111);
        Debug.DrawRay(head.transform.position, head.transform.forward * 111, Color.white);

        RaycastHit hit;
        Physics.Raycast(ray, out hit, 5f);

        if (hit.collider == null)
        {
            return;
        }

        if (hit.collider.tag == "coin")
        {
            if (Input.GetKeyDown(KeyCode.E))
            {
                Destroy(hit.collider.gameObject);
            }
        }
        if (hit.collider.tag == "gun")
        {
            if (Input.GetKeyDown(KeyCode.E))
            {
                // The Rigidbody becomes kinematic while held so physics does not pull the gun away
                // from the head. Releasing E restores gravity.
                hit.collider.transform.SetParent(head.transform);

                hit.collider.GetComponent<Rigidbody>().isKinematic = true;
            }
            if (Input.GetKeyUp(KeyCode.E))
            {
                hit.collider.transform.SetParent(null);

                hit.collider.GetComponent<Rigidbody>().isKinematic = false;
            }
        }
    }
}
