using UnityEngine;
using System;

[Serializable]
public class LevelCompleteTrigger : MonoBehaviour
{
	public int levelnumbernext;
	public GameObject complete;
	public GameObject grupoenemigos;
	public GameObject cosasdejuego;
	public virtual void  Start (){
		levelnumbernext = Application.loadedLevel+1;
	}
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		if (other.gameObject.tag == "Player"){
			// Progress only rises, so replaying an earlier level never lowers it; an unset key
			// reads as 0.
			if(PlayerPrefs.GetInt("LastLevel") < levelnumbernext){
				PlayerPrefs.SetInt("LastLevel",levelnumbernext);
			}
			complete.SetActive(true); //activar el panel de nivel completado
			grupoenemigos.SetActive(false); //quitar el componente activo, ahorrar ciclos de cálculo
			cosasdejuego.SetActive(false);
			// Removing the trigger keeps later entries from firing it again.
			Destroy(gameObject); //eliminame
		}
	}
}
