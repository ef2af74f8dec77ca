/*
 * When this object, tagged "kalash" or "glock", hits something tagged "kassa", the matching ak or
 * glock object is flipped upside down and moved 10 units below publicObject.
 */
using UnityEngine;

public class kassa : MonoBehaviour
{

	public GameObject publicObject;

	public GameObject ak;

	public GameObject glock;
	private void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.tag == "kassa")
		{
			if (gameObject.tag == "kalash")
			{
				ak.transform.rotation = Quaternion.Euler(180f, 0f, 0f);
				ak.transform.position = publicObject.transform.position + new Vector3(0f, -10f, 0f);
			}
			if (gameObject.tag == "glock")
			{
				glock.transform.rotation = Quaternion.Euler(180f, 0f, 0f);
				glock.transform.position = publicObject.transform.position + new Vector3(0f, -10f, 0f);
			}
		}
	}
}
