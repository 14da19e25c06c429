/*
 * Holds the current level and enemy total as static fields, set before a level loads.
 */
using UnityEngine;

public class mainmenu : MonoBehaviour {

	public static int currentlevel;
	public static int totalEnemy_;
}
