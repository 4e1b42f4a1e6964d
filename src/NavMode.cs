/*
 * Three-member enum in which None is 2 by default, not 0.
 */
using UnityEngine;

public enum NavMode 
{ 
		Third, 
		Cockpit, 
		None 
}
