// Stands in for the flight controller (EngineScript), the chase camera (smoothchase), the waypoint mover (hoMove)
// and the weapon (WeaponLauncher) assets: their called members only, with no behaviour of their own.
using UnityEngine;

public class EngineScript : MonoBehaviour { }

public class smoothchase : MonoBehaviour { }

public class hoMove : MonoBehaviour { }

public class WeaponLauncher : MonoBehaviour
{
	public bool Seeker = true;
	public bool ShowCrosshair = true;
}
