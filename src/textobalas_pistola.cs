using UnityEngine;
using UnityEngine.UI;

public class textobalas_pistola : MonoBehaviour {
	public static int balasrecamara;
	public static int balascargador=0;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Static counts shared by all instances; EMPY only when both are zero, so 0/5 still shows.
		if(balascargador > 0 || balasrecamara>0 ){
			GetComponent<Text>().text="Gun : "+balasrecamara+"/"+balascargador;
		} 
	if(balascargador==0 && balasrecamara==0){
			GetComponent<Text>().text="EMPY";
		}

	}
}
