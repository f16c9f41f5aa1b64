/*
 * Shows Elefante_Boca_Abierta in place of the Elefante object while the Script_detectar_toque on
 * this same object reports a press, and plays this object's AudioSource once per press. The press
 * flag is re-read every frame; releasing restores the Elefante object and re-arms the sound.
 * Escape quits the application.
 */
using UnityEngine;

public class controlador_pulsado : MonoBehaviour {

	private bool varSoloSueneUnaVez;
	private GameObject varAnimacion;
	private GameObject varBocaAbierta;
	private AudioSource varSonido;
	private Script_detectar_toque varScriptButton1;
	private bool valorBoton1;

	// Use this for initialization
	void Start () {
		varSoloSueneUnaVez = true;
		varAnimacion = GameObject.Find("Elefante");
		varBocaAbierta = GameObject.Find("Elefante_Boca_Abierta");
		varBocaAbierta.active = false;
		varSonido = GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {

		//Detectar Escape
		if(Input.GetKeyDown(KeyCode.Escape)) 
			Application.Quit();

		varScriptButton1 = GetComponent<Script_detectar_toque> ();
		valorBoton1 = varScriptButton1.EstoyPulsando;


		if (valorBoton1 == true) {
			if (varSoloSueneUnaVez == true)
			{
				varSonido.Play();
				varSoloSueneUnaVez = false;
			}

			// Logged on every frame of the press, not only once.
			print("recogido");
			varBocaAbierta.active = true;
			varAnimacion.active = false;


		} else if (valorBoton1 == false) {

			varBocaAbierta.active = false;
			varAnimacion.active = true;
			varSoloSueneUnaVez = true;
		}


	}
	
}
