/*
 * Player whose Start stores itself in the static instance and which holds its hit points.
 */
using UnityEngine;

public class FPSPlayer : MonoBehaviour {

	public static FPSPlayer instance;
	public float hitPoints = 100;

	void Start () {
		instance = this;
	}
}
