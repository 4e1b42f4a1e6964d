/*
 * Guides the truck into a destination zone: within 30 units of this object, the flight control is
 * turned off and the truck glides to a target point. Once it is within 5 units, the view switches
 * to a destination camera and army2 is shown.
 */
using System.Collections;
using UnityEngine;

public class Destination : MonoBehaviour
{
    public GameObject truck, aimObject;
    public float dist, dist2;
    public GameObject camera_Orignal, camera_Orignal2, camera_destination;
    public RCCCarControllerV2 rcc_obj;
    public EngineScript rec;
    public GameObject army2;
    float t;
    public AudioSource audioSource;
    /// <summary>
    /// While true, Update keeps checking the distance; Done sets it false after its four-second
    /// wait.
    /// </summary>
    public bool reached = true;
    public float speed = 6;
    public bool firsttime = true;
    void Start()
    {
        audioSource.volume = 1;
    }


    private void Update()
    {
        if (reached == true)
        {
            dist = Vector3.Distance(truck.transform.position, transform.position);
            if (dist < 30)
            {
                // Flight control is disabled, and the kinematic body lets MoveTowards place the
                // truck directly without physics fighting it.
                rec.enabled = false;
                truck.transform.rotation = Quaternion.identity;
                truck.GetComponent<Rigidbody>().useGravity = true;
                truck.GetComponent<Rigidbody>().isKinematic = true;

                // Moves at most speed times deltaTime per frame; at the default 6 and 60 fps, that
                // is 0.1 units a frame.
                truck.transform.position = Vector3.MoveTowards(truck.transform.position, aimObject.transform.position, speed * Time.deltaTime);
                dist2 = Vector3.Distance(truck.transform.position, aimObject.transform.position);
                if (dist2 < 5)
                {

                    StartCoroutine(Done());
                }
            }
        }
    }
    IEnumerator Done()
    {

        camera_Orignal.SetActive(false);
        camera_Orignal2.SetActive(false);
        camera_destination.SetActive(true);
        army2.SetActive(true);
        yield return new WaitForSeconds(4f);
        // Clearing the flag stops further movement and checks in Update.
        reached = false;
        audioSource.volume = 0;
    }

}
