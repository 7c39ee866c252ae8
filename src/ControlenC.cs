using UnityEngine;

/// <summary>
/// The player's controller: ControlCharacter's movement and stop, with the player's state that the
/// scope and the soldiers read.
/// </summary>
public class ControlenC : ControlCharacter {
	public bool primeraper;
	public bool hitme;
	public bool hitme2;
	public bool agachado;
}
