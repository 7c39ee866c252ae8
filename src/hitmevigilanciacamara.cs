/*
 * When an object tagged balaplayer collides with it, plays the die clip on the camara Animation
 * and deactivates the vision, light and cono objects.
 */
using UnityEngine;

public class hitmevigilanciacamara : MonoBehaviour {
	public Animation camara;
	public GameObject vision;
	public GameObject luzroja;
	public GameObject luzverde;
	public GameObject cono;
	
	void Update () {
	}
	void OnCollisionEnter(Collision col){
		if(col.transform.tag== "balaplayer"){
			camara.Play("die");//animacion de muerte de camara
			vision.SetActive(false);
			luzroja.SetActive(false);
			luzverde.SetActive(false);
			cono.SetActive(false);}
	}
}
