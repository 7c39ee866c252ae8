using UnityEngine;

/// <summary>
/// Defines no fields or behaviour; every method body is empty.
/// </summary>
public class triMetalgearCamina : MonoBehaviour {

	public triMetalgearCamina (){}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
