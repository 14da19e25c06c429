/*
 * Holds one static count shared by all instances rather than per object.
 */
using UnityEngine;

public class WeaponBehavior : MonoBehaviour {

	public static int count;
}
