/*
 * A failure trigger for an object tagged "Player". It sets the static fail flag that timer reads,
 * hides the controls, shows ads and turns off both camera scripts. About 0.1 seconds later,
 * destroy shows the failure panel.
 */
using UnityEngine;

public class water : MonoBehaviour {

	public RCCCarCamera CarCamera;
	public smoothchase ChaseCamera;
	public GameObject panel;
	public static bool fail;
	public GameObject pause;
	public GameObject btn_fire;
	public GameObject btn_fireno;
	public GameObject steer;

	void Start()
	{
		// Cleared on each start because the static flag would otherwise carry over.
		fail=false;
	}
	void OnTriggerEnter (Collider col) {
		if (col.gameObject.tag == "Player") {

			
			print ("hi iun");
			fail=true;
			pause.SetActive(false);
			btn_fire.SetActive(false);
			btn_fireno.SetActive(false);
			steer.SetActive(false);
						AdsManager.Instance.nativeaddLarge();
			AdsManager.Instance.nativeaddsmall();
			AdsManager.Instance.ShowInterstitial();
			CarCamera.GetComponent<RCCCarCamera> ().enabled = false;
			ChaseCamera.GetComponent<smoothchase> ().enabled = false;
			print (" death");
			Invoke ("destroy", 0.1f);
		}
	}
	public void destroy()
	{
		panel.SetActive (true);
		print (this.gameObject);
	}
}
