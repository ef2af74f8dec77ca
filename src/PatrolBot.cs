/*
 * Drives a NavMeshAgent around the points array in a loop. While the player object is closer than
 * rass2 units, the agent heads for the player instead. Once the player is also closer than rass,
 * the player is destroyed.
 */
using UnityEngine;
using UnityEngine.AI;

public class PatrolBot : MonoBehaviour
{
	private NavMeshAgent agent;
	private int currentPoint;
	public GameObject[] points = new GameObject[3];
	public GameObject target;
	public int rass;
	public int rass2;
	private GameObject player;
	private void Start()
	{
		agent = GetComponent<NavMeshAgent>();
		target = points[currentPoint];
		player = FindObjectOfType<MouseLookMover>().gameObject;
	}
	private void FixedUpdate()
	{
		agent.destination = points[currentPoint].transform.position;
		// Coming within 3 units advances the index and wraps after the last point, so with 3
		// points, index 2 goes back to 0.
		if (Vector3.Distance(transform.position, points[currentPoint].transform.position) < 3f)
		{
			currentPoint++;
			if (currentPoint > points.Length - 1)
			{
				currentPoint = 0;
			}
			target = points[currentPoint];
		}
		// After Destroy, Unity's overloaded comparison treats player as null, so the bot goes back
		// to plain patrolling.
		if (player == null)
		{
			return;
		}
		float distance = Vector3.Distance(transform.position, player.transform.position);
		if (rass2 > distance)
		{
			agent.destination = player.transform.position;
			if (rass > distance)
			{
				Destroy(player.gameObject);
			}
		}
		else
		{
			agent.destination = points[currentPoint].transform.position;
		}
	}

}
