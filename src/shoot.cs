/*
 * Sets the shared static btn_pressed flag when btn_fire is called.
 */
using UnityEngine;
public class shoot : MonoBehaviour {

	/// <summary>
	/// The btn_pressed.
	/// </summary>
	public static bool btn_pressed=false;

	public void btn_fire()
	{   
		print ("presed");
		btn_pressed=true;
	}
}
