/*
 * Logs every frame while the static chckr is true; checking() is empty.
 */
using UnityEngine;

public class checker : MonoBehaviour {

	public static bool chckr = false;
	public static int num;

	void Start () {
	
	}
	
	void Update () {
		if(chckr == true)
		{
			print("calling checking");
		}
	}

	public void checking()
	{

	}


}
