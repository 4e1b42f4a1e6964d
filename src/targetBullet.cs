/*
 * Handles a projectile hitting a vehicle. On contact with a "traffic" or "trafic2" object it
 * freezes that object, turns off its movement script, shows its second child, hides the projectile
 * and schedules destroy after 3 seconds. destroy hides the vehicle and clears collide.col.
 */
using UnityEngine;
using UnityEngine.UI;
using HutongGames.PlayMaker;

public class targetBullet : MonoBehaviour {

	/// <summary>
	/// Whether the target car has been hit.
	/// </summary>
	public static bool Checked=false;

	/// <summary>
	/// The car.
	/// </summary>
	internal GameObject TargetCar;
	void  OnCollisionEnter (Collision other) 
	{
		if(other.gameObject.tag=="traffic")
		{   
			collide.col=true;
			print ("going to collide");
			other.gameObject.GetComponent<Rigidbody> ().constraints=RigidbodyConstraints.FreezeAll;
			TargetCar=other.gameObject;
			other.gameObject.GetComponent<move>().enabled=false;	
			other.transform.GetChild(1).gameObject.SetActive(true);
			this.gameObject.SetActive(false);
			print ("check");
			Invoke("destroy",3f);

		}
		if(other.gameObject.tag=="trafic2")
		{  
			collide.col=true;
			print ("traffic 2");
			TargetCar=other.gameObject;
			other.gameObject.transform.GetChild(1).gameObject.SetActive(true);
			other.gameObject.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeAll;
			other.gameObject.GetComponent<hoMove>().enabled=false;
			this.gameObject.SetActive(false);
			Invoke("destroy",3f);

		}
	}
	public void destroy()
	{    
		// Only the first hit on an object named target_car, while both static flags are still
		// false, sets them; CancelInvoke drops any other pending calls on this component.
		if(TargetCar.name=="target_car" && Checked==false && checking.chck==false)
		{
			Checked=true;
				checking.chck=true;
			print ("insise bullet");
				CancelInvoke();
		}
		collide.col=false;
		TargetCar.SetActive(false);
			

	}
}
