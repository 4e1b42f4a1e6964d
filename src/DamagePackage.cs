/*
 * Holds an int Damage and a GameObject Owner, copied by value.
 */
using UnityEngine;

public struct DamagePackage 
{
		public int Damage;
		public GameObject Owner;
}
