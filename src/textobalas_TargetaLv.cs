using UnityEngine;
using UnityEngine.UI;

public class textobalas_TargetaLv : MonoBehaviour {
	public static int balasrecamara=0;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Negative values match neither branch and leave the previous text showing.
		if(balasrecamara > 0 ){
			GetComponent<Text>().text="Card.Level: "+balasrecamara;
		} 
		if(balasrecamara==0){
			GetComponent<Text>().text="EMPY";
		}
	
	}
}
