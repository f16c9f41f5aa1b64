/*
 * Holds EstoyPulsando true from an OnTouchDown message until OnTouchUp or OnTouchExit; other
 * scripts poll it each frame.
 */
using UnityEngine;

public class Script_detectar_toque : MonoBehaviour {

	// Use this for initialization
	void Start () {

	
	}
	
	void OnTouchDown() {
		EstoyPulsando = true;

	}
	void OnTouchUp() {
		EstoyPulsando = false;

	}
	
	void OnTouchStay() {
	}
	
	void OnTouchExit() {
		EstoyPulsando = false;
	}
	
	// Variables
	public bool EstoyPulsando;
	
}
