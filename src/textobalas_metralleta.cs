using UnityEngine;
using UnityEngine.UI;
public class textobalas_metralleta : MonoBehaviour {
	public static int balasrecamara;
	public static int balascargador=0;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Counts are static and shared by every instance; EMPY shows only when both are zero, so
		// 0/5 still shows.
		if(balascargador > 0 || balasrecamara>0 ){
			GetComponent<Text>().text="AK-47: "+balasrecamara+"/"+balascargador;
		} 
	if(balascargador==0 && balasrecamara==0){
			GetComponent<Text>().text="EMPY";
		}

	}
}
