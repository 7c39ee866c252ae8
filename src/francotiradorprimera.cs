/*
 * Each frame, turns a scope view on or off from the arma and item values on menuarma's MENU. It
 * chooses the camera pair by item, and while scoped it puts the player's ControlenC into
 * first-person, stopped mode.
 */
using UnityEngine;

public class francotiradorprimera : MonoBehaviour {
	public GameObject menuarma;
	public GameObject player;
	public Camera camara;
	public GameObject camaraobjeto;
	public GameObject camaraFranco;
	public Camera camaraFrancocamara;
	public GameObject camaraTherms;
	public Camera camaraThermscamera;
	public GameObject Mirillatex;
	
	void Start () {
	}

	void Update () {
		// Negative Vida.vida resets both values to 0, which sends this frame into the hidden-scope
		// branch.
		if(Vida.vida < 0f){
			menuarma.GetComponent<MENU>().item=0;
			menuarma.GetComponent<MENU>().arma=0;
			player.GetComponent<ControlenC>().primeraper=false;
		}
		
		// Item 4 picks the camaraTherms pair, and any other value picks camaraFranco.
		if(menuarma.GetComponent<MENU>().item==4){	
				camaraobjeto=camaraTherms;
				camara=camaraThermscamera;
			}else{
				camaraobjeto=camaraFranco;
				camara=camaraFrancocamara;
			}

		if(menuarma.GetComponent<MENU>().arma==3){					
				if(!player.GetComponent<ControlenC>().hitme2 && !player.GetComponent<ControlenC>().hitme){
					
					Mirillatex.SetActive(true);
					camaraobjeto.SetActive(true);
					player.GetComponent<ControlenC>().primeraper=true;
					player.GetComponent<ControlenC>().stop=true;
					// Releasing Jump sets the zoom to 36 and releasing atack sets it to 8; hiding
					// the scope restores 36.
					if(UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("Jump")){//sumar y restar zoom
					camara.fieldOfView=36;
					}
					if(UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("atack")){
					camara.fieldOfView=8;
					}}
		}else{//camara no activa
			Mirillatex.SetActive(false);
			camaraobjeto.SetActive(false);
			camara.fieldOfView=36;
		}
		if(menuarma.GetComponent<MENU>().arma==4){
			player.GetComponent<ControlenC>().primeraper=true;
			player.GetComponent<ControlenC>().stop=true;
		}
	}
}
