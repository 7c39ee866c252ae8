/*
 * Runs an alert countdown: while contador is positive, each frame shows the remaining time, hides
 * the map camera and frame, and counts down by frame time. At zero or below it restores the map,
 * and the music objects follow alarma.
 */
using UnityEngine;
using UnityEngine.UI; //siempre se pone para poder modificar los textos


public class ALARMA : MonoBehaviour {
    // Use this for initialization
    public bool alarma;
    /// <summary>
    /// Seconds left on the alert; alarma is recomputed from it every frame.
    /// </summary>
    public float contador;
    public GameObject text_Alarma;
    public GameObject camaramap;
    public GameObject marcomap;
    public GameObject musicalarma;
    public GameObject musictranqui;
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (contador <= 0.0f)
        {
            contador = 0;
            alarma = false;
            text_Alarma.SetActive(false);
            marcomap.SetActive(true);
            camaramap.SetActive(true);

        }
        else
        {
            text_Alarma.SetActive(true);
            marcomap.SetActive(false);
            camaramap.SetActive(false);
            // For example, 3.14 shows "3.1" and 0.4 shows ".4".
            text_Alarma.GetComponent<Text>().text = "ALERT : " + contador.ToString("#.#");
            // Can go negative here; the next frame clamps it to zero.
            contador = contador - Time.deltaTime;
            alarma = true;
        }
        if (alarma)
        {
            musicalarma.SetActive(true);
            musictranqui.SetActive(false);
        }
        else
        {
            musicalarma.SetActive(false);
            musictranqui.SetActive(true);
        }
    }
}
