using UnityEngine;

/// <summary>
/// The soldier's state, set and cleared by the animation events in poneralarma.
/// </summary>
public class Enemy_mesh_IA : MonoBehaviour {
	public bool culatazo;
	public bool atras;
	public bool hitme;
	public bool stop;
	public bool mecaigo;
	public bool caer;
	public bool dormir;
	public int vidaconsciente;

	public void atrasfunction(){
		atras=true;
	}
}
