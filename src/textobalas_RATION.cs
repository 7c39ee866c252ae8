using UnityEngine;
using UnityEngine.UI;

public class textobalas_RATION : MonoBehaviour {
	public static int balasrecamara=0;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// A negative count matches neither branch, so the text keeps its last value.
		if(balasrecamara > 0 ){
			GetComponent<Text>().text="RATION "+balasrecamara;
		} 
		if(balasrecamara==0){
			GetComponent<Text>().text="EMPY";
		}
	
	}
}
