/*
 * Applies the saved "Sound" preference once at start: "off" mutes and pauses the audio listener,
 * "on" restores it, and any other value leaves audio as it is.
 */
using UnityEngine;

public class VolumeSetter : MonoBehaviour {
	void Start () {
		print(PlayerPrefs.GetString("Sound"));
		if(PlayerPrefs.GetString("Sound")=="off")
		{	AudioListener.volume=0;
			AudioListener.pause=true;
			print ("off");
			print(AudioListener.volume);
		}
		else if(PlayerPrefs.GetString("Sound")=="on")
		{
			AudioListener.volume=1;
			AudioListener.pause=false;
			print(PlayerPrefs.GetString("Sound"));
		}
		
	}
}
