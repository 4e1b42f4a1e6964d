/*
 * Handles a bullet hit like collide but leaves the report flags alone, so it never raises
 * checking.chck.
 */
using UnityEngine;
using UnityEngine.UI;

public class collide2 : MonoBehaviour {

	public AudioSource ad;

	void OnCollisionEnter(Collision other)
	{
		
		
		if (other.gameObject.tag == "bullet") {
			collide.col = true;
			
			ad.GetComponent<AudioSource> ().enabled = true;
			gameObject.transform.GetChild (1).gameObject.SetActive (true);
			other.gameObject.SetActive (false);
			
			print ("collide new");
			
			Invoke ("die", 3f);
		}
		
		
	}
	
	
	public void die()
	{
		collide.col = false;
		gameObject.SetActive (false);

		print("death");
		
	}

}
