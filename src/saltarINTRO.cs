using UnityEngine;

public class saltarINTRO : MonoBehaviour {
	public GameObject lavariableDetente;
	float tiempo=0;
	public float tiempoespera=10;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

			// Set again every frame while active, so clearing it elsewhere lasts only until the
			// wait ends or botonclose runs.
			lavariableDetente.GetComponent<lavariableDETENTE>().detente=true;//corta el tiempo
			tiempo=tiempo+Time.deltaTime;
			if (tiempo>tiempoespera) {	
				lavariableDetente.GetComponent<lavariableDETENTE>().detente=false;
				gameObject.SetActive(false);
			}
	}
	public void botonclose (){
		lavariableDetente.GetComponent<lavariableDETENTE>().detente=false;
		gameObject.SetActive(false);
	}
}
