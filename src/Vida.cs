using UnityEngine;

/// <summary>
/// The player's life; below 0 the player is dead.
/// </summary>
public class Vida : MonoBehaviour {
	public static float vida;
}
