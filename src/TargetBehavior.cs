/*
 * Three-member enum: Static, Moving and Flying, numbered 0 to 2.
 */
using UnityEngine;

public enum TargetBehavior 
{ 
		Static, 
		Moving,
		Flying,
}
