/*
 * Plays animation1 on this object's Animation component when W is pressed and animation2 when W is
 * released; it needs that component at Start.
 */
using UnityEngine;

public class animCheck : MonoBehaviour
{
public AnimationClip animation1;
public AnimationClip animation2;
private Animation anim;


    // Start is called before the first frame update
    void Start()
    {
       anim = GetComponent<Animation>(); 
    }

    // Update is called once per frame
    void Update()
    {
       if (Input.GetKeyDown(KeyCode.W)){
			anim.clip = animation1;
			anim.Play();
		}
		
		else if (Input.GetKeyUp (KeyCode.W)) {
			anim.clip = animation2;
			anim.Play ();
		}
    }
}
