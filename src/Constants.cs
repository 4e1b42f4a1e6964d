/*
 * Static flags that any script can read and that keep their values when a scene is reloaded.
 */
using UnityEngine;

public class Constants : MonoBehaviour
{
    public static bool ad_checker = false;
	public static bool IsAirMode=false;
}
