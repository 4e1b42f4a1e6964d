/*
 * Counts the level's time limit down from time_no (90 seconds by default) and shows it rounded, so
 * 89.6 seconds left shows "90sec". If it reaches zero before a win or a water failure, it hides
 * the controls, shows ads and the fail panel, and stops the jeep, and it does this only once.
 * After a win or failure it only hides the counter.
 */
using UnityEngine;
using UnityEngine.UI;

public class timer : MonoBehaviour {
	
	public Text time;
	public float time_no=90f;
	public GameObject  jeep;
	public GameObject panelfail;
	public static bool time_up;
	public GameObject pause;
	public GameObject btn_fire;
	public GameObject btn_fireno;
	public GameObject steer;
	// Use this for initialization
	void Start () {
		// Reset here because static flags keep their values across scene loads.
		time_up = false;
		checking.win=false;
	}
	
	// Update is called once per frame
	void Update () {
		time_no -= Time.deltaTime;
		time.text = Mathf.Round (time_no) + "sec";
		if(checking.win==false && water.fail==false)
		{
			// time_up makes this block run once.
			if (time_no <= 0 && time_up == false) {
		         	AdsManager.Instance.HideBanner();
				time_up=true;
				pause.SetActive(false);
				btn_fire.SetActive(false);
				btn_fireno.SetActive(false);
				steer.SetActive(false);
				AdsManager.Instance.nativeaddLarge();
				AdsManager.Instance.nativeaddsmall();
				AdsManager.Instance.ShowInterstitial();
					
				time.text = "0 sec";
				time.gameObject.SetActive (false);
				jeep.GetComponent <RCCCarControllerV2> ().enabled = false;
				jeep.GetComponent <Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;	
				jeep.GetComponent <EngineScript> ().enabled = false;
				panelfail.SetActive (true);

			}
		}
		else if(checking.win==true || water.fail==true)
		{
			time.gameObject.SetActive(false);
		}
	}
}
