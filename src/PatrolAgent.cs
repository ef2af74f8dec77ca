/*
 * Sends a NavMeshAgent around ten assigned waypoints in a fixed loop. It moves to the next
 * waypoint whenever it comes within five units of the current one.
 */
using UnityEngine;
using UnityEngine.AI;

public class PatrolAgent : MonoBehaviour
{
    private NavMeshAgent agent;
    private int currentPointIndex = 0;
    private Transform[] points;

    public Transform point1;
    public Transform point2;
    public Transform point3;
    public Transform point4;
    public Transform point5;
    public Transform point6;
    public Transform point7;
    public Transform point8;
    public Transform point9;
    public Transform point10;

    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
        // All ten slots must be assigned, because an empty slot fails when its position is read.
        points = new Transform[] { point1, point2,point3, point4,
    point5, point6, point7, point8, point9, point10 };

        agent.destination = points[currentPointIndex].position;
    }

    void Update()
    {
        if (Vector3.Distance(transform.position, points[currentPointIndex].position) < 5f)
        {
            // Wraps around: from index 9 the next index is (9 + 1) % 10 = 0.
            currentPointIndex = (currentPointIndex + 1) % points.Length;
            agent.destination = points[currentPointIndex].position;
        }
    }
}
