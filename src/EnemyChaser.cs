/*
 * Walks an enemy around waypoint objects with a NavMeshAgent on every physics step. When the
 * MouseLookMover player comes within rass2 units, the enemy chases the player instead, and within
 * rass units it destroys the player object and patrols on.
 */
using UnityEngine;
using UnityEngine.AI;

public class EnemyChaser : MonoBehaviour
{
    private NavMeshAgent agent;
    private int currentPoint = 0;
     public GameObject target;
    public GameObject[] points = new GameObject[3];
    public int rass;
    public int rass2;
    private GameObject player;
    

    // Start is called before the first frame update
    void Start()
    {
         agent = GetComponent<NavMeshAgent>();
           target = points[currentPoint];
       // The player is found only once here, so a MouseLookMover must exist when Start runs.
       player = FindObjectOfType<MouseLookMover>().gameObject;
    }
    void FixedUpdate(){
   
        agent.destination = points[currentPoint].transform.position;
         if(Vector3.Distance(transform.position, points[currentPoint].transform.position) < 3f)
        {
        currentPoint++;
          // Past the last point the index returns to 0, so the waypoints form a closed loop.
          if(currentPoint > points.Length-1)
          {
            currentPoint = 0;
          }
           target = points[currentPoint];
        }
        if(player == null) return;

        float distance = Vector3.Distance(transform.position, player.transform.position);
        // The chase overrides the waypoint destination set above. For example, with rass 2 and
        // rass2 10, at distance 7 the enemy chases, and at distance 1.5 it also destroys the
        // player.
        if(distance < rass2){
          agent.destination = player.transform.position;
          if(distance < rass){
          Destroy(player.gameObject);
          }
        }
        else{
          agent.destination = points[currentPoint].transform.position;
        }
    }
}
