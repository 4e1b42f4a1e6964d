using UnityEngine;

public class trig_air_t : MonoBehaviour {

	/// <summary>
	/// The canvas manager.
	/// </summary>
	public Canvas_main CanvasManager;
	/// <summary>
	/// The air_help_tut.
	/// </summary>
	public GameObject air_help_tut;
	/// <summary>
	/// The btn_on.
	/// </summary>
	public GameObject btn_on;
	/// <summary>
	/// The btn_off.
	/// </summary>
	public GameObject btn_off;

	/// <summary>
	/// The flying_controls_tutorial.
	/// </summary>
	public GameObject flying_controls_tutorial;
	void OnTriggerEnter(Collider other)
	{
		// The flying buttons and the mode switch happen once, because the trigger deactivates
		// itself afterwards.
		btn_on.SetActive(true);
		btn_off.SetActive(false);
		// Any collider entering fires this, with no tag check.
		CanvasManager.switch_mode ();
		flying_controls_tutorial.SetActive(true);
		this.gameObject.SetActive (false);

	} 
}
