using UnityEngine;

public class TriggerTurner : MonoBehaviour {

	/// <summary>
	/// Ons the trigger enter.
	/// </summary>
	/// <param name="col">Col.</param>
	public void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "traffic")
		{
			// Sets an absolute heading of 180 degrees on Y, not a turn relative to the car's
			// current direction.
			col.gameObject.transform.eulerAngles = new Vector3(0,180,0);
		}
	}
}
