/*
 * Each physics step casts a 100-unit forward ray and remembers the last object tagged traffic or
 * trafic2 it hit.
 */
using UnityEngine;

public class TrafficRaycaster : MonoBehaviour {

	public static bool cam_ray = false;

		public float dist;
	public GameObject col;
	void Start () {
		// The static flag is shared by all instances, and only a tagged hit sets it back to true.
		cam_ray = false;
	}
	void FixedUpdate() {
		RaycastHit hit;
		Ray ray = new Ray(transform.position, transform.forward);
		Vector3 fwd = transform.TransformDirection(Vector3.forward) * 10;
		Debug.DrawRay(transform.position, fwd * 75, Color.green);
		if (Physics.Raycast(ray, out hit, 100)) {
			if (hit.collider.tag == "traffic" || hit.collider.tag == "trafic2") {
				col = hit.collider.gameObject;
				dist = hit.distance;
				cam_ray = true;
			}
		}
	}
}
