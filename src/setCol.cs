using UnityEngine;

public class setCol : MonoBehaviour {

	/// <summary>
	/// The col.
	/// </summary>
	public Collider col;
	/// <summary>
	/// The range.
	/// </summary>
	public float Range;
	public static bool fire=false;
	// Update is called once per frame
	void Update () {
		// Once enabled, the collider is never disabled again by this script.
		if(Constants.IsAirMode)
		{
			col.enabled=true;
		}
	}
}
