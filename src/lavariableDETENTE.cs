/*
 * Each frame, mirrors the public detente flag onto the mobile controls. True disables the canvas
 * raycaster and the joystick and button images and deactivates canvasmenu; false re-enables them
 * all.
 */
using UnityEngine;
using UnityEngine.UI;

public class lavariableDETENTE : MonoBehaviour {
	public bool detente;
	public GameObject mobilecambas;
	public GameObject movjoystick;
	public GameObject movjoystickfondo;
	public GameObject botonview;
	public GameObject botonjump;
	public GameObject botonpunch;
	public GameObject botonshoot;
	public GameObject canvasmenu;
	
	void Start () {
	}
	
	void Update () {
		// Disabling the GraphicRaycaster stops UI raycasts on mobilecambas, while hiding only the
		// Image components leaves the button objects active.
		if(detente){
			mobilecambas.GetComponent<GraphicRaycaster>().enabled=false;
			movjoystick.GetComponent<Image>().enabled=false;
			movjoystickfondo.GetComponent<Image>().enabled=false;
			botonview.GetComponent<Image>().enabled=false;
			botonjump.GetComponent<Image>().enabled=false;
			botonshoot.GetComponent<Image>().enabled=false;
			botonpunch.GetComponent<Image>().enabled=false;
			canvasmenu.SetActive(false);
			
		}else{	
			// Because this runs every frame, the flag alone decides these states.
			mobilecambas.GetComponent<GraphicRaycaster>().enabled=true;
			movjoystick.GetComponent<Image>().enabled=true;
			movjoystickfondo.GetComponent<Image>().enabled=true;
			botonview.GetComponent<Image>().enabled=true;
			botonjump.GetComponent<Image>().enabled=true;
			botonshoot.GetComponent<Image>().enabled=true;
			botonpunch.GetComponent<Image>().enabled=true;
			canvasmenu.SetActive(true);
			}
	}
}
