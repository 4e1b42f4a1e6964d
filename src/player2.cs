/*
 * Drives a level-select menu from the saved PlayerPrefs key Level, which holds the highest
 * unlocked level. Start disables buttons 2 to 15 and seeds Level, sounds_enabled and HeliSound on
 * first run. Update rereads Level every frame and enables each button whose number is at most that
 * value. SetLevel advances the saved level and loads that scene index through LoadLevel, which
 * reads setlevel.
 */
using UnityEngine;
using UnityEngine.UI;

public class player2 : MonoBehaviour {
	public Transform level1_button;
	public Transform level2_button;
	public Transform level3_button;
	public Transform level4_button;
	public Transform level5_button;
	public Transform level6_button;
	public Transform level7_button;
	public Transform level8_button;
	public Transform level9_button;
	public Transform level10_button;

	public Transform level11_button;
	public Transform level12_button;
	public Transform level13_button;
	public Transform level14_button;
	public Transform level15_button;
	public bool sounds_enabled;

	public int SelectionCount;
	public int setlevel;
	public int mylevel;

	void Awake () {
	}

	void Start(){
		// Button 1 stays interactable, and the rest start locked until Update sees a high enough
		// saved level.
		level2_button.GetComponent<Button> ().interactable=false;
		level3_button.GetComponent<Button> ().interactable=false;
		level4_button.GetComponent<Button> ().interactable=false;
		level5_button.GetComponent<Button> ().interactable=false;
		level6_button.GetComponent<Button> ().interactable=false;
		level7_button.GetComponent<Button> ().interactable=false;
		level8_button.GetComponent<Button> ().interactable=false;
		level9_button.GetComponent<Button> ().interactable=false;
		level10_button.GetComponent<Button> ().interactable=false;

		level11_button.GetComponent<Button> ().interactable=false;
		level12_button.GetComponent<Button> ().interactable=false;
		level13_button.GetComponent<Button> ().interactable=false;
		level14_button.GetComponent<Button> ().interactable=false;
		level15_button.GetComponent<Button> ().interactable=false;


		// On first run mylevel is not read here, so it keeps its field value until Update reads
		// the newly saved 1.
		if (PlayerPrefs.HasKey ("Level")) {
			mylevel = PlayerPrefs.GetInt ("Level");
		} else {
			PlayerPrefs.SetInt("Level",1);		
			PlayerPrefs.SetInt ("sounds_enabled", 1);

			PlayerPrefs.SetInt ("HeliSound", 1);
			AudioListener.volume = 1f;

		}

	}


	void Update () {
		print ("level :" + mylevel);
		mylevel = PlayerPrefs.GetInt ("Level");

		// Buttons are only ever enabled here, never disabled; for example, a Level of 4 enables
		// buttons 2, 3 and 4.
		if (mylevel > 1) {
			level2_button.GetComponent<Button> ().interactable=true;
	
		}
		if (mylevel > 2) {
			level3_button.GetComponent<Button> ().interactable=true;

		}
		if (mylevel > 3) {
			level4_button.GetComponent<Button> ().interactable=true;

		}
		if (mylevel > 4) {
			level5_button.GetComponent<Button> ().interactable=true;

		}
		if (mylevel > 5) {
			level6_button.GetComponent<Button> ().interactable=true;

		}
		if (mylevel > 6) {
			level7_button.GetComponent<Button> ().interactable=true;
	
		}
		if (mylevel > 7) {
			level8_button.GetComponent<Button> ().interactable=true;
		

		}
		if (mylevel > 8) {
			level9_button.GetComponent<Button> ().interactable=true;

		}
		if (mylevel > 9) {
			level10_button.GetComponent<Button> ().interactable=true;
	
		}
		if (mylevel > 10) {
			level11_button.GetComponent<Button> ().interactable=true;

	
		}
		if (mylevel > 11) {
			level12_button.GetComponent<Button> ().interactable=true;
		

		}
		if (mylevel > 12) {
			level13_button.GetComponent<Button> ().interactable=true;
	
		}
		if (mylevel > 13) {
			level14_button.GetComponent<Button> ().interactable=true;
	
		}
		if (mylevel > 14) {
			level15_button.GetComponent<Button> ().interactable=true;

		}
	}

	public void SetLevel(){
		print ("Current Level is : " + PlayerPrefs.GetInt ("Level") + "now changing it to "+ 
			(PlayerPrefs.GetInt("Level")+1));
	
		// For example, a saved Level of 3 becomes 4, is saved, and scene index 4 loads; at 15 or
		// above nothing is saved and scene index 1 loads.
		if (PlayerPrefs.GetInt ("Level") < 15) {
			setlevel = PlayerPrefs.GetInt ("Level");
			setlevel++;
         		PlayerPrefs.SetInt ("Level",setlevel);
			PlayerPrefs.Save ();

			print ("Now value of Levels is :" + setlevel);
			LoadLevel ();
		}
		else {

			Application.LoadLevel (1);
		}

	}

	/// <summary>
	/// Loads the scene whose build index equals setlevel, so it relies on SetLevel having set it
	/// first; otherwise setlevel holds its field value.
	/// </summary>
	public void LoadLevel(){
		Application.LoadLevel (setlevel);

	}

}
