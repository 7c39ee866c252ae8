using UnityEngine;

/// <summary>
/// The weapon menu: the selected item and weapon.
/// </summary>
public class MENU : MonoBehaviour {
	public int item;
	public int arma;
}
