/*
 * Turns the entering object named SportyGirl toward target, then steps it once along this
 * trigger's forward axis.
 */
using UnityEngine;

public class anim : MonoBehaviour
{
	public Transform target;
	public Transform girl;
	public float speed=1f;
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name=="SportyGirl")
		{
			print("girl found");
			col.gameObject.transform.LookAt(target);
			girl = col.gameObject.transform;
			girl.position += transform.forward*Time.deltaTime*speed;
		}
	}
}
