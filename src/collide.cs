/*
 * On a bullet hit, plays the sound, shows the second child and hides the bullet. die runs three
 * seconds later, reports the hit and deactivates this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class collide : MonoBehaviour {
    public static bool col = false;
	public GameObject txt;
	public AudioSource ad;

	void OnCollisionEnter(Collision other)
	{

		if (other.gameObject.tag == "bullet") {
			bullet.chckr=false;
			col = true;
					
						ad.GetComponent<AudioSource> ().enabled = true;
						gameObject.transform.GetChild (1).gameObject.SetActive (true);
						other.gameObject.SetActive (false);
				
						print ("collide new");
					
						Invoke ("die", 3f);
				}


		}


	public void die()
	{
		// Reports to checking only when neither shared flag is already set.
		if(!bullet.chckr && !checking.chck  )
		{
						txt.SetActive (true);
			bullet.chckr = true;
			checking.chck = true;
						print ("insise collide");
						CancelInvoke ();

				}
		col = false;
		gameObject.SetActive (false);

		print("death");
			
	}
}
