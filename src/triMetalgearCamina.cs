using UnityEngine;

/// <summary>
/// Defines no fields or behaviour; every method body is empty.
/// </summary>
public class triMetalgearCamina : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
