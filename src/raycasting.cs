using UnityEngine;

public class raycasting : MonoBehaviour {
	/// <summary>
	/// The hit.
	/// </summary>
	public RaycastHit hit=new RaycastHit();

	/// <summary>
	/// The layer.
	/// </summary>
	public int layer;

	/// <summary>
	/// The distance.
	/// </summary>
	public float dist;

	/// <summary>
	/// The spher object.
	/// </summary>
	public GameObject spherObj;

	/// <summary>
	/// The position.
	/// </summary>
	public float pos;

	/// <summary>
	/// The is kill.
	/// </summary>
	public bool is_kill;

	/// <summary>
	/// Whether this is level three.
	/// </summary>
	public bool IsLevelThree;

	/// <summary>
	/// The btn_pressed.
	/// </summary>
	public bool btn_pressed;
	// Use this for initialization
	void Start ()
	{
		
		// 256 is the value 1 << 8, a mask for layer 8; it is stored only and never passed to the
		// raycast below.
		layer = 256;
		btn_pressed = false;
	}
	void FixedUpdate ()
	{	
		// Scaling by 10 changes only the drawn ray's length; Raycast normalises direction and uses
		// infinite range here.
		Vector3 fwd = transform.TransformDirection(Vector3.forward)*10;
		Debug.DrawRay (transform.position, fwd * 100, Color.green);
		// The ray is cast every physics step, but dist is recorded only on the first hit after
		// btn_fire, and the flag clears only when something is hit.
		if (Physics.Raycast (transform.position, fwd, out hit)) {
			if (btn_pressed) {
				print ("button pressed");
				dist = hit.distance;
				btn_pressed = false;
			}
		}
	}
	public void btn_fire()
	{
		btn_pressed = true;
	}
}
