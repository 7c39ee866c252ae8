using UnityEngine;
using UnityEngine.SceneManagement;

public class quitretrylevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void Retry (){
		Debug.Log("Pulso retry");
		// Both Retry and Quit count a death; an unset key reads as 0, so the first gives 1.
		PlayerPrefs.SetInt("muertes", PlayerPrefs.GetInt("muertes") +1);

		Application.LoadLevel(Application.loadedLevel);
	}
	public void Quit(){
		PlayerPrefs.SetInt("muertes", PlayerPrefs.GetInt("muertes") +1);
		Application.LoadLevel("PRINCIPAL");
	}
}
