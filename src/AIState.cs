/*
 * Declares four named states, Idle through TurnPosition, numbered 0 to 3 by default.
 */
using UnityEngine;

public enum AIState 
{ 
		Idle, 
		Patrol,
		Attacking,
		TurnPosition, 
}
