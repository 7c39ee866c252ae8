/*
 * Copies targuet's world rotation onto this object every frame and leaves its position untouched.
 */
using UnityEngine;

public class igualarrotacion : MonoBehaviour {
	public Transform targuet;
	
	void Start () {
	}
	
	void Update () {
		transform.rotation=targuet.rotation;
	
	}
}
