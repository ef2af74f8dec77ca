/*
 * Drives a customer with a NavMeshAgent. It starts by heading to the first waypoint, goes to the
 * kassa transform when TargetMatched or Timer.KASSA is raised, and returns to its current waypoint
 * when ACCEPT is raised. It unsubscribes from all three events on destroy.
 */
using UnityEngine;
using UnityEngine.AI;


public class CustomerAI : MonoBehaviour

{
    public Transform kassa;
    public Transform prilavok;

    public GameObject[] points = new GameObject[7];


    private int currentPoint = 0;

    public GameObject target;
    private bool targetChoice = false;
    NavMeshAgent agent;
    public Animator anim;
    public Animator anim2;
    public GameObject[] Personi;
    private int pers;
 /// <summary>
 /// Both static events must exist before this runs; OnDestroy unsubscribes.
 /// </summary>
 private void Start()
  {

        agent = GetComponent<NavMeshAgent>();
         NewBehaviourScript.TargetMatched += MoveTo;
         NewBehaviourScript.ACCEPT += Move;
         anim = GetComponent<Animator>();
         // anim and anim2 both receive the same Animator from this object.
         anim2 = GetComponent<Animator>();
agent.destination = points[currentPoint].transform.position;

     Timer.KASSA += MoveTo;
    }
    void OnDestroy()
    {
        NewBehaviourScript.TargetMatched -= MoveTo;
        NewBehaviourScript.ACCEPT -= Move;
        Timer.KASSA -= MoveTo;
    }
    // Update is called once per frame
    void Update()
    {
        Debug.Log(currentPoint);


    }
    private void MoveTo()
    {
        agent.destination = kassa.position;
    }
    private void Move(){
    // currentPoint is never changed in this class, so Move always returns the customer to
    // points[0].
    agent.destination = points[currentPoint].transform.position;
    }
        private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Ground"))
        {
    
        }
    }
}
