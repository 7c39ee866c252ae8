/*
 * Button handlers for a pause menu toggle the pause flag and the Menu_pause panel, reload the
 * current scene, or load PRINCIPAL.
 */
using UnityEngine;

public class pause_manager : MonoBehaviour {
	public GameObject lavariableDetente;
	public GameObject Menu_pause;
	public bool pause;
	public AudioClip buttonsound;
	public AudioSource audio;
	
	void Start () {
	
	}
	
	void Update () {
		
	}
	
	public void PAUSE_ON(){
		audio.PlayOneShot(buttonsound, 1f);
		pause=true;
		Menu_pause.SetActive(true);
	}
	public void CONTINUE(){
		audio.PlayOneShot(buttonsound, 1f);
		pause=false;
		Menu_pause.SetActive(false);
	}
	public void RESET(){
		audio.PlayOneShot(buttonsound, 1f);
		pause=false;
	    Menu_pause.SetActive(false);
		Application.LoadLevel(Application.loadedLevel);
	}
	public void EXIT(){
		AudioSource.PlayClipAtPoint(buttonsound, new Vector3(5f, 1f, 2f));
		// Time.timeScale is global and persists across scene loads, so it is set to 1 first to
		// make PRINCIPAL run at normal speed.
		Time.timeScale=1;
	    Menu_pause.SetActive(false);
		Application.LoadLevel("PRINCIPAL");
	}
}
