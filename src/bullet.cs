/*
 * On hitting a car tagged traffic or trafic2, freezes its rigidbody, disables its mover, shows its
 * second child, hides this bullet and schedules destroy three seconds later. destroy shares static
 * flags with checking and collide, so a hit raises checking.chck only while neither flag is
 * already set.
 */
using UnityEngine;

public class bullet : MonoBehaviour
{
		/// <summary>
		/// Cleared here on a traffic hit and by collide on a bullet hit; set by destroy once a hit
		/// has been reported.
		/// </summary>
		public static bool chckr = false;
		internal GameObject car;

		void OnCollisionEnter (Collision other)
		{

		if (other.gameObject.tag == "traffic") {
						collide.col = true;
						chckr = false;
						print ("going to collide");
						other.gameObject.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
						car = other.gameObject;
						other.gameObject.GetComponent<move> ().enabled = false;
						other.transform.GetChild (1).gameObject.SetActive (true);
						gameObject.SetActive (false);
						print ("check");
			
						Invoke ("destroy", 3f);
				}

				if (other.gameObject.tag == "trafic2") {
						collide.col = true;
						print ("traffic 2");
						car = other.gameObject;
						other.gameObject.transform.GetChild (1).gameObject.SetActive (true);
						other.gameObject.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
						other.gameObject.GetComponent<hoMove> ().enabled = false;
						gameObject.SetActive (false);
			
						Invoke ("destroy", 3f);
			
				}
		}

	public void destroy()
	{
		// The car is hidden and collide.col cleared whether or not this branch runs.
		if(!chckr && !checking.chck  )
		{

			chckr = true;
			checking.chck = true;
						print ("insise bullet");

						CancelInvoke ();

				}
		collide.col = false;
		car.SetActive (false);
	}
}
