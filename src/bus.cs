/*
 * Ends an air-mode run. Hitting an object tagged final while Constants.IsAirMode is true stops the
 * rigidbody and mutes the flying sound. It also swaps the gameplay controls for the blast and the
 * canvas and shows an interstitial ad. The coroutine then silences and freezes the game. Start
 * restores full volume and turns air mode off.
 */
using UnityEngine;
using System.Collections;

public class bus : MonoBehaviour {

	public Rigidbody bus_fly;
	public GameObject inro_cam;
	public GameObject canv;
	public AudioSource ad_fly;
	public GameObject blast;
	public GameObject pause;
	public GameObject btn_fire;
	public GameObject btn_fireno;
	public GameObject steer;

	void Start()
	{
		AudioListener.volume = 1;
		Constants.IsAirMode = false;
		print(Constants.IsAirMode);
	}

	void OnCollisionEnter (Collision other)
	{
		print(other.gameObject.name);

				if (other.gameObject.tag == "final") {
			
						print ("Collision with : " + other.gameObject.name);
						if (Constants.IsAirMode == true) {
								AdsManager.Instance.HideBanner ();
								print ("hello");
								bus_fly.velocity = Vector3.zero;
								bus_fly.angularVelocity = Vector3.zero;
								ad_fly.enabled = false;


								blast.SetActive (true);
								canv.SetActive (true);
								pause.SetActive(false);
								btn_fire.SetActive(false);
								btn_fireno.SetActive(false);
								steer.SetActive(false);
								AdsManager.Instance.ShowInterstitial ();
								StartCoroutine (stop_after_blast ());
						}
				}
		}

		IEnumerator stop_after_blast ()
		{

				// The wait runs on scaled time, so it ends before timeScale is set to zero.
				yield return new WaitForSeconds (.4f);
				AudioListener.volume = 0;
				Time.timeScale = 0;

		}

		public void enable_introCam ()
		{
				inro_cam.SetActive (true);
		}

}
