// Stands in for the car controller asset: the controller, its UI input and its camera.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public AudioSource engineSoundOn;
	public float gasInput;
}

public class RCCUIController : MonoBehaviour
{
	public float input;
}

public class RCCCarCamera : MonoBehaviour { }
