/*
 * Every delayTime seconds, it scans for something to strike and sends car and Missile toward it. A
 * scan first checks TrafficRaycaster's static cam_ray flag and its col object. It then tries a
 * forward ray from this object and three rays from the plane objects, then the distance to Target.
 * After that, every traffic car and bike that is active and within 50 units is handled in turn. A
 * struck vehicle is stopped, frozen, shows its second child and is queued in hit_vehicles, and a
 * disable call 3 s later dequeues and hides it. Each branch that fires also schedules do_it 3 s
 * later, which restores the car and Missile.
 */
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// Unity calls Start once and Update every frame, while do_it and disable run only by name through
/// Invoke, so renaming either method silently breaks those string calls.
/// </summary>
public class AutoPilot : MonoBehaviour
{
	/// <summary>
	/// Serves two roles: as a velocity on the camera path, and as a per-scan step elsewhere; speed
	/// 5 with a deltaTime of 0.02 moves Missile 0.1 units in one scan.
	/// </summary>
	public float speed = 5F;
	/// <summary>
	/// Minimum seconds between scans; see counter.
	/// </summary>
	public float delayTime = 0.5F;

	/// <summary>
	/// Target, the ten traffic cars and the four bikes are all dereferenced on every scan before
	/// any branch, so each must be assigned or the scan throws there; Missile and car are used by
	/// every branch that fires.
	/// </summary>
	public GameObject Missile, Target, car, aim,TrafficCar2,TrafficCar3,TrafficCar4,TrafficCar5,TrafficCar6,TrafficCar7,TrafficCar8,TrafficCar9,TrafficCar10,TrafficCar11,bike1,bike2,bike3,bike4;//indiviual instance of gameobject
	/// <summary>
	/// Straight-line distances from this object, refreshed each scan and compared against 50 units
	/// below.
	/// </summary>
	public float DistanceToTarget,DistanceToCar2,DistanceToCar3,DistanceToCar4,DistanceToCar5,DistanceToCar6,DistanceToCar7,DistanceToCar8,DistanceToCar9,DistanceToCar10,DistanceToCar11,DistanceToBike1,DistanceToBike2,DistanceToBike3,DistanceToBike4;
	public Vector3 pos;
	/// <summary>
	/// Give the origins and directions of the extra rays rebuilt on every scan.
	/// </summary>
	public GameObject plane, plane_right,plane_left;
	/// <summary>
	/// Its col object is the candidate target while the static TrafficRaycaster.cam_ray flag is
	/// set.
	/// </summary>
	public TrafficRaycaster cam;
	/// <summary>
	/// Seconds accumulated since the last scan.
	/// </summary>
	float counter;
	/// <summary>
	/// The hit vehicles that disable will switch off 3 seconds later, first hit first.
	/// </summary>
	internal Queue<GameObject> hit_vehicles = new Queue<GameObject>();

	void Start ()
	{
		// Vector3 is a struct, so pos keeps aim's position from Start and does not follow aim
		// afterwards.
		pos = aim.transform.position;	//assigning values to these typw of variabeles

	}

	void Update ()
	{
		// With delayTime 0.5 and frames of 0.2 s, counter reads 0.2, 0.4, then 0.6 after a reset,
		// so the scan runs on every third frame, about every 0.6 s.
		if (counter > (delayTime))
		{
			counter = 0f;

			RaycastHit hit;
			RaycastHit act;
			RaycastHit act_r;
			RaycastHit act_l;

			// Each ray is cast up to 100 units in the branches below.
			Ray ray = new Ray (transform.position, transform.forward);
			Ray ray_left = new Ray (plane.transform.position, plane.transform.forward);
			Ray ray_right = new Ray (plane_right.transform.position, plane_right.transform.forward);
			Ray ray_left_ = new Ray (plane_left.transform.position, plane_right.transform.forward);

			// All distances are taken before any branch moves the car, so every 50-unit check in
			// this scan compares against the same starting position.
			DistanceToTarget = Vector3.Distance (transform.position, Target.transform.position);
			DistanceToCar2 = Vector3.Distance (transform.position, TrafficCar2.transform.position);
			DistanceToCar3 = Vector3.Distance (transform.position, TrafficCar3.transform.position);
			DistanceToCar4 = Vector3.Distance (transform.position, TrafficCar4.transform.position);
			DistanceToCar5 = Vector3.Distance (transform.position, TrafficCar5.transform.position);
			DistanceToCar6 = Vector3.Distance (transform.position, TrafficCar6.transform.position);
			DistanceToCar7 = Vector3.Distance (transform.position, TrafficCar7.transform.position);
			DistanceToCar8 = Vector3.Distance (transform.position, TrafficCar8.transform.position);
			DistanceToCar9 = Vector3.Distance (transform.position, TrafficCar9.transform.position);
			DistanceToCar10 = Vector3.Distance (transform.position, TrafficCar10.transform.position);
			DistanceToCar11 = Vector3.Distance (transform.position, TrafficCar11.transform.position);
			DistanceToBike1 = Vector3.Distance (transform.position, bike1.transform.position);
			DistanceToBike2 = Vector3.Distance (transform.position, bike2.transform.position);
			DistanceToBike3 = Vector3.Distance (transform.position, bike3.transform.position);
			DistanceToBike4 = Vector3.Distance (transform.position, bike4.transform.position);

			// The camera path has priority, so while cam_ray is set, no ray or Target check runs
			// in this scan.
			if (TrafficRaycaster.cam_ray == true) {

				// If col is inactive, nothing fires, but the flag is still cleared at the end of
				// this branch.
				if (cam.col.activeSelf) {
					
					Missile.SetActive (true);	//calling method setactive 

					car.transform.LookAt (cam.col.transform);//caliing transform method technique

					// MoveTowards advances at most 3 units and never overshoots: from 10 units
					// away the car ends 7 away, and from 2 away it lands on col.
					car.transform.position = Vector3.MoveTowards (car.transform.position, cam.col.transform.position, 3f);

					Missile.transform.LookAt (cam.col.transform);
					// Unlike the other branches, Missile gets a physics velocity here: with speed
					// 5 it moves 5 units per second along this object's forward, not toward col.
					Missile.GetComponent<Rigidbody>().velocity = transform.TransformDirection (Vector3.forward * speed);

					if (cam.col.tag == "traffic" || cam.col.tag == "trafic2") {
						print (cam.col.gameObject.name);

						cam.col.GetComponent<Rigidbody> ().velocity = Vector3.zero;//nullifying the velocity



						// Zeroing and then subtracting (0,0,-100) leaves the velocity at
						// (0,0,100).
						cam.col.GetComponent<Rigidbody> ().velocity -= new Vector3 (0, 0, -100);
						// The constraints lock all three position axes and rotation, so physics
						// holds the vehicle in place from here on.
						cam.col.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;//for removing the motion object



						cam.col.transform.GetChild (1).gameObject.SetActive (true);	//calling smoke gameobject acivating

						// Each Enqueue is matched by one delayed disable, which dequeues the
						// oldest entry: hits A at 0 s and B at 1 s are hidden at 3 s and 4 s, in
						// that order.
						hit_vehicles.Enqueue (cam.col);

						Invoke ("disable", 3f);

					} else {
						// TrafficRaycaster picks tagged vehicles alone, so this is not reached.
						Invoke ("disable", 3f);
					}
				

					print ("cam raycast");	
					// do_it is scheduled whether or not col carried one of the two tags.
					Invoke ("do_it", 3f);	//invoking method from that gameobject eg do_it in toher game objects invoke mehod is used for calling method after time delya
				
				
				}
				// Clearing the flag makes one cam_ray signal produce one strike, so
				// TrafficRaycaster must set it again for the next.
				TrafficRaycaster.cam_ray = false;
			}
			else if (Physics.Raycast (ray, out act, 100f)) {

				// This branch runs when the forward hit is tagged, or when either the plane_right
				// or plane_left ray hits anything; either way the car and Missile aim at the
				// forward hit act.
				if (act.collider.tag == "traffic" || act.collider.tag == "trafic2" || Physics.Raycast (ray_right, out act_r, 100f) || Physics.Raycast (ray_left_, out act_l, 100f)) {
					Missile.SetActive (true);
					// Clears the car's leftover motion and spin so the LookAt and 3-unit step
					// decide where it ends up.
					car.GetComponent<Rigidbody> ().velocity = Vector3.zero;
					car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
					car.transform.LookAt (act.collider.transform);
					car.transform.position = Vector3.MoveTowards (car.transform.position, act.collider.transform.position, 3f);
					Missile.transform.LookAt (act.collider.transform);
					// The missile steps once per scan rather than once per frame.
					Missile.transform.position += Missile.transform.forward * speed * Time.deltaTime;

					// childCount > 1 guarantees that GetChild(1), the second child, exists; an
					// inactive or childless hit is neither frozen nor queued, so no disable is
					// scheduled for it.
					if (act.collider.gameObject.activeSelf && act.collider.transform.childCount > 1) {
						print (act.collider.gameObject.name);
						act.collider.transform.GetChild (1).gameObject.SetActive (true);	//calling smoke gameobject acivating
						act.collider.GetComponent<Rigidbody> ().velocity = Vector3.zero;//nullifying the velocity
						act.collider.GetComponent<Rigidbody> ().velocity -= new Vector3 (0, 0, -100);
						act.collider.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;//for removing the motion object
						hit_vehicles.Enqueue (act.collider.gameObject);
						Invoke ("disable", 3f);
					}

					print ("new raycast");
					Invoke ("do_it", 3f);
				}
				else if (Physics.Raycast (ray_left, out hit, 100f)) {

					if (hit.collider.tag == "traffic" || hit.collider.tag == "trafic2") {
						Missile.SetActive (true);
						car.GetComponent<Rigidbody> ().velocity = Vector3.zero;
						car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
						car.transform.LookAt (hit.collider.transform);
						car.transform.position = Vector3.MoveTowards (car.transform.position, hit.collider.transform.position, 3f);
						Missile.transform.LookAt (hit.collider.transform);
						Missile.transform.position += Missile.transform.forward * speed * Time.deltaTime;

						// The side branches queue the hit object even when it is inactive, so
						// disable will still hide it.
						if (hit.collider.gameObject.activeSelf) {
							hit.collider.transform.GetChild (1).gameObject.SetActive (true);	//calling smoke gameobject acivating
							hit.collider.GetComponent<Rigidbody> ().velocity = Vector3.zero;//nullifying the velocity
							hit.collider.GetComponent<Rigidbody> ().velocity -= new Vector3 (0, 0, -100);
							hit.collider.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;//for removing the motion object
						}

						hit_vehicles.Enqueue (hit.collider.gameObject);
						print ("new raycast");
						Invoke ("disable", 3f);
						Invoke ("do_it", 3f);
					}
				}
				else if (Physics.Raycast (ray_right, out act_r, 100f)) {

					if (act_r.collider.tag == "traffic" || act_r.collider.tag == "trafic2") {
						Missile.SetActive (true);
						car.GetComponent<Rigidbody> ().velocity = Vector3.zero;
						car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
						car.transform.LookAt (act_r.collider.transform);
						car.transform.position = Vector3.MoveTowards (car.transform.position, act_r.collider.transform.position, 3f);
						Missile.transform.LookAt (act_r.collider.transform);
						Missile.transform.position += Missile.transform.forward * speed * Time.deltaTime;

						if (act_r.collider.gameObject.activeSelf) {
							act_r.collider.transform.GetChild (1).gameObject.SetActive (true);	//calling smoke gameobject acivating
							act_r.collider.GetComponent<Rigidbody> ().velocity = Vector3.zero;//nullifying the velocity
							act_r.collider.GetComponent<Rigidbody> ().velocity -= new Vector3 (0, 0, -100);
							act_r.collider.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;//for removing the motion object
						}

						hit_vehicles.Enqueue (act_r.collider.gameObject);
						print ("new raycast");
						Invoke ("disable", 3f);
						Invoke ("do_it", 3f);
					}
				}
				else if (Physics.Raycast (ray_left_, out act_l, 100f)) {

					if (act_l.collider.tag == "traffic" || act_l.collider.tag == "trafic2") {
						Missile.SetActive (true);
						car.GetComponent<Rigidbody> ().velocity = Vector3.zero;
						car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
						car.transform.LookAt (act_l.collider.transform);
						car.transform.position = Vector3.MoveTowards (car.transform.position, act_l.collider.transform.position, 3f);
						Missile.transform.LookAt (act_l.collider.transform);
						Missile.transform.position += Missile.transform.forward * speed * Time.deltaTime;

						if (act_l.collider.gameObject.activeSelf) {
							act_l.collider.transform.GetChild (1).gameObject.SetActive (true);	//calling smoke gameobject acivating
							act_l.collider.GetComponent<Rigidbody> ().velocity = Vector3.zero;//nullifying the velocity
							act_l.collider.GetComponent<Rigidbody> ().velocity -= new Vector3 (0, 0, -100);
							act_l.collider.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;//for removing the motion object
						}

						hit_vehicles.Enqueue (act_l.collider.gameObject);
						print ("new raycast");
						Invoke ("disable", 3f);
						Invoke ("do_it", 3f);
					}
				}
			}
			else if (DistanceToTarget < 50F && Target.activeSelf) {

				car.GetComponent<Rigidbody> ().velocity = Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				car.transform.LookAt (Target.transform);
				// EngineScript stays off until do_it re-enables it 3 s later, while the ray
				// branches above leave it running.
				car.GetComponent<EngineScript> ().enabled = false;
				car.transform.position = Vector3.MoveTowards (car.transform.position, Target.transform.position, 3f);
				print ("do it");
				Missile.SetActive (true);
				Missile.transform.LookAt (Target.transform);
				// The first move carries Missile up to speed units straight toward Target, and the
				// next line nudges it along Target's own facing.
				Missile.transform.position = Vector3.MoveTowards (Missile.transform.position, Target.transform.position, speed);
				Missile.transform.position += Target.transform.forward * speed * Time.deltaTime;

				Invoke ("do_it", 3f);
			}
			// The per-vehicle checks are separate ifs, not else-ifs, so several can fire in one
			// scan; each later match re-aims the car and Missile and schedules another do_it.
			if (DistanceToCar2 < 50F && TrafficCar2.activeSelf) {

				car.GetComponent<Rigidbody> ().velocity = Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				car.transform.LookAt (TrafficCar2.transform);
				car.GetComponent<EngineScript> ().enabled = false;
				Missile.SetActive (true);
				Missile.transform.LookAt (TrafficCar2.transform);
				car.transform.position = Vector3.MoveTowards (car.transform.position, TrafficCar2.transform.position, 3f);
				// Missile is pushed along the vehicle's forward direction rather than toward the
				// vehicle.
				Missile.transform.position += TrafficCar2.transform.forward * speed * Time.deltaTime;
				print ("do it car 2");
				Invoke ("do_it", 3f);
			}
			if (DistanceToCar3 < 50F && TrafficCar3.activeSelf) {

				car.GetComponent<Rigidbody> ().velocity = Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				car.transform.LookAt (TrafficCar3.transform);
				car.GetComponent<EngineScript> ().enabled = false;
				Missile.SetActive (true);
				Missile.transform.LookAt (TrafficCar3.transform);
				car.transform.position = Vector3.MoveTowards (car.transform.position, TrafficCar3.transform.position, 3f);
				print ("do it car 3");
				Missile.transform.position += TrafficCar3.transform.forward * speed * Time.deltaTime;
				Invoke ("do_it", 3f);
			}
			if (DistanceToCar4 < 50F && TrafficCar4.activeSelf) {

				car.GetComponent<Rigidbody> ().velocity = Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				car.transform.LookAt (TrafficCar4.transform);
				car.GetComponent<EngineScript> ().enabled = false;
				car.transform.position = Vector3.MoveTowards (car.transform.position, TrafficCar4.transform.position, 3f);
				print ("do it car 4");
				Missile.SetActive (true);
				Missile.transform.LookAt (TrafficCar4.transform);
				Missile.transform.position += TrafficCar4.transform.forward * speed * Time.deltaTime;

				Invoke ("do_it", 3f);
			}
			if (DistanceToCar5 < 50F && TrafficCar5.activeSelf) {

				car.GetComponent<Rigidbody> ().velocity = Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				car.transform.LookAt (TrafficCar5.transform);
				car.GetComponent<EngineScript> ().enabled = false;
				car.transform.position = Vector3.MoveTowards (car.transform.position, TrafficCar5.transform.position, 3f);
				print ("do it car 5");
				Missile.SetActive (true);
				Missile.transform.LookAt (TrafficCar5.transform);
				Missile.transform.position += TrafficCar5.transform.forward * speed * Time.deltaTime;

				Invoke ("do_it", 3f);
			}
			if (DistanceToCar6 < 50F && TrafficCar6.activeSelf) {

				car.GetComponent<Rigidbody> ().velocity = Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				car.transform.LookAt (TrafficCar6.transform);
				car.GetComponent<EngineScript> ().enabled = false;
				car.transform.position = Vector3.MoveTowards (car.transform.position, TrafficCar6.transform.position, 3f);
				print ("do it car 6");
				Missile.SetActive (true);
				Missile.transform.LookAt (TrafficCar6.transform);
				Missile.transform.position += TrafficCar6.transform.forward * speed * Time.deltaTime;

				Invoke ("do_it", 3f);

			}

			if (DistanceToCar7 < 50F && TrafficCar7.activeSelf) {

				car.GetComponent<Rigidbody> ().velocity = Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				car.transform.LookAt (TrafficCar7.transform);
				car.GetComponent<EngineScript> ().enabled = false;
				car.transform.position=Vector3.MoveTowards(car.transform.position,TrafficCar7.transform.position,3f);
				print ("do it car 7");
				Missile.SetActive (true);
				Missile.transform.LookAt (TrafficCar7.transform);
				Missile.transform.position += TrafficCar7.transform.forward * speed * Time.deltaTime;

				Invoke ("do_it", 3f);


			}
			if (DistanceToCar8 < 50F && TrafficCar8.activeSelf) {

				car.GetComponent<Rigidbody> ().velocity = Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				car.transform.LookAt (TrafficCar8.transform);
				car.GetComponent<EngineScript> ().enabled = false;
				car.transform.position = Vector3.MoveTowards (car.transform.position, TrafficCar8.transform.position, 3f);
				print ("do it car 8");
				Missile.SetActive (true);
				Missile.transform.LookAt (TrafficCar8.transform);

				Missile.transform.position += TrafficCar8.transform.forward * speed * Time.deltaTime;

				Invoke ("do_it", 3f);
			}

			if (DistanceToCar9 < 50F && TrafficCar9.activeSelf) {

				car.GetComponent<Rigidbody> ().velocity = Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				car.transform.LookAt (TrafficCar9.transform);
				car.GetComponent<EngineScript> ().enabled = false;
				car.transform.position = Vector3.MoveTowards (car.transform.position, TrafficCar9.transform.position, 3f);
				print ("do it car 9");
				Missile.SetActive (true);
				Missile.transform.LookAt (TrafficCar9.transform);
				Missile.transform.position += TrafficCar9.transform.forward * speed * Time.deltaTime;

				Invoke ("do_it", 3f);

			}
			if (DistanceToCar10 < 50F && TrafficCar10.activeSelf) {

				car.GetComponent<Rigidbody> ().velocity = Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				car.transform.LookAt (TrafficCar10.transform);
				car.GetComponent<EngineScript> ().enabled = false;
				car.transform.position = Vector3.MoveTowards (car.transform.position, TrafficCar10.transform.position, 3f);
				print ("do it car 10");
				Missile.SetActive (true);
				Missile.transform.LookAt (TrafficCar10.transform);
				Missile.transform.position += TrafficCar10.transform.forward * speed * Time.deltaTime;

				Invoke ("do_it", 3f);
			}
			if (DistanceToCar11 < 50F && TrafficCar11.activeSelf) {

				car.GetComponent<Rigidbody> ().velocity = Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				car.transform.LookAt (TrafficCar11.transform);
				car.GetComponent<EngineScript> ().enabled = false;
				car.transform.position = Vector3.MoveTowards (car.transform.position, TrafficCar11.transform.position, 3f);
				print ("do it car 11");
				Missile.SetActive (true);
				Missile.transform.LookAt (TrafficCar11.transform);
				Missile.transform.position += TrafficCar11.transform.forward * speed * Time.deltaTime;

				Invoke ("do_it", 3f);
			}
			if (DistanceToBike1 < 50F && bike1.activeSelf) {

				car.GetComponent<Rigidbody> ().velocity = Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				car.transform.LookAt (bike1.transform);
				car.GetComponent<EngineScript> ().enabled = false;
				car.transform.position = Vector3.MoveTowards (car.transform.position, bike1.transform.position, 3f);
				print ("do it car bike1");
				Missile.SetActive (true);
				Missile.transform.LookAt (bike1.transform);
				Missile.transform.position += bike1.transform.forward * speed * Time.deltaTime;

				Invoke ("do_it", 3f);
				
			}
			if (DistanceToBike2 < 50F && bike2.activeSelf) {

				car.GetComponent<Rigidbody> ().velocity = Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				car.transform.LookAt (bike2.transform);
				car.GetComponent<EngineScript> ().enabled = false;
				car.transform.position = Vector3.MoveTowards (car.transform.position, bike2.transform.position, 3f);
				print ("do it bike2 ");
				Missile.SetActive (true);
				Missile.transform.LookAt (bike2.transform);
				Missile.transform.position += bike2.transform.forward * speed * Time.deltaTime;
				
				Invoke ("do_it", 3f);
			}
			
			if (DistanceToBike3 < 50F && bike3.activeSelf) {

				car.GetComponent<Rigidbody> ().velocity = Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				car.transform.LookAt (bike3.transform);
				car.GetComponent<EngineScript> ().enabled = false;
				car.transform.position = Vector3.MoveTowards (car.transform.position, bike3.transform.position, 3f);
				print ("do it bike 3");
				Missile.SetActive (true);
				Missile.transform.LookAt (bike3.transform);
				Missile.transform.position += bike3.transform.forward * speed * Time.deltaTime;
				
				Invoke ("do_it", 3f);
				
			}
			
			if (DistanceToBike4 < 50F && bike4.activeSelf) {

				car.GetComponent<Rigidbody> ().velocity = Vector3.zero;
				car.GetComponent<Rigidbody> ().angularVelocity = Vector3.zero;
				car.transform.LookAt (bike4.transform);
				car.GetComponent<EngineScript> ().enabled = false;
				car.transform.position = Vector3.MoveTowards (car.transform.position, bike4.transform.position, 3f);
				print ("do it bike4 ");
				Missile.SetActive (true);
				Missile.transform.LookAt (bike4.transform);
				Missile.transform.position += bike4.transform.forward * speed * Time.deltaTime;
				
				Invoke ("do_it", 3f);
			}

			else {

				print ("without ray");
				Missile.SetActive (true);
				// Missile keeps its current heading and steps speed × deltaTime along it.
				Missile.transform.position += Missile.transform.forward * speed * Time.deltaTime;

				Invoke ("do_it", 3f);
			}
		}
		// The time is added after the check, so on a scan frame counter restarts from that frame's
		// deltaTime rather than from zero.
		counter += Time.deltaTime;
	}

	/// <summary>
	/// Several pending calls can stack from one scan, and each repeats the same reset;
	/// localPosition and localRotation are relative to Missile's parent, or to the world if it has
	/// none.
	/// </summary>
	public void do_it ()
	{
		car.GetComponent<EngineScript> ().enabled = true;
		Missile.SetActive (false);
		Missile.transform.localPosition = new Vector3 (0, 0, 0);
		Missile.transform.localRotation = Quaternion.identity;
		print ("back to normal");
	} 

	/// <summary>
	/// This hides the first vehicle left in hit_vehicles.
	/// </summary>
	public void disable (){
		// setCol.fire and checking.chck are static flags; chck is set to true only while fire is
		// false, and the hide below happens in either case.
		if (setCol.fire==false) {
			checking.chck = true;
		}

		print("raycast finshes");
		// Dequeue removes and returns the oldest queued vehicle, which is then deactivated.
		hit_vehicles.Dequeue().SetActive(false);
	}
}
