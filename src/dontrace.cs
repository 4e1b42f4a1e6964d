/*
 * Deactivates can every frame while this component is enabled.
 */
using UnityEngine;

public class dontrace : MonoBehaviour {
	public GameObject can;
	
	
	void Update () {
		can.SetActive (false);
	}
}
