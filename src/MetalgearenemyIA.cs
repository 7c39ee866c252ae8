using UnityEngine;

/// <summary>
/// The mech's state, set by the animation events in metalgearevents.
/// </summary>
public class MetalgearenemyIA : MonoBehaviour {
	public bool camina;
}
