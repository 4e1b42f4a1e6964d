/*
 * Counts reported hits. When collide or bullet sets the static chck, Update calls check. check
 * increments no_of_shoot, shows it in txt, clears the flag and hides the collide message after two
 * seconds. Reaching target disables the launcher's seeker and crosshair, hides the controls, shows
 * ads and the win panel, and slows time.
 */
using UnityEngine;
using UnityEngine.UI;

public class checking : MonoBehaviour {
	public static bool chck;
	public bool done;
	public Text txt;
	public GameObject win_panel;
	public int target = 3;
	public collide col;
	public static int no_of_shoot=0;
	public static bool win=false;
	public WeaponLauncher texture;
	public GameObject pause;
	public GameObject btn_fire;
	public GameObject btn_fireno;
	public GameObject steer;
	
	void Start()
	{
		AudioListener.volume = 1;
		no_of_shoot = 0;
	}
	void Update()
	{
		if(chck == true)
		{
			done = true;
			check();
		}
	}
	public void check()
	{
		print("chck called");
				if (done == true) {
			no_of_shoot ++;
						print (no_of_shoot);
						txt.text = no_of_shoot.ToString ();

			
				}
		done = false;
		chck = false;
		Invoke ("destroy", 2f);
		// Uses equality, so the win branch runs only on the call that brings the count to target,
		// e.g. the third with target 3.
		if (no_of_shoot == target)
		{
				AdsManager.Instance.HideBanner ();
				texture.GetComponent<WeaponLauncher> ().Seeker = false;
				texture.GetComponent<WeaponLauncher> ().ShowCrosshair = false;
				win = true;
				pause.SetActive(false);
				btn_fire.SetActive(false);
				btn_fireno.SetActive(false);
				steer.SetActive(false);
				AdsManager.Instance.nativeaddLarge();
				AdsManager.Instance.nativeaddsmall ();
				AdsManager.Instance.ShowUnityAdd();
				win_panel.SetActive(true);
				Time.timeScale = 0.01f;
				AudioListener.volume = 0;
			
		}
	}
	public void destroy()
	{
		if(col.txt.activeSelf)
		{
			col.txt.SetActive(false);
		}
	}
}
