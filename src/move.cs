/*
 * Moves this object along its facing at speed units per second.
 */
using UnityEngine;

public class move : MonoBehaviour
{
	public float speed = 5f;

	void Start()
	{

	}

	void Update()
	{
		transform.position += transform.forward * Time.deltaTime * speed;
	}
}
