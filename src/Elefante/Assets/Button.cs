/*
 * Keeps EstoyPulsando true from an OnTouchDown message until OnTouchUp or OnTouchExit, and logs
 * each press.
 */
using UnityEngine;

public class Button : MonoBehaviour {

	// Use this for initialization
	void Start () {

	
	}
	
	void OnTouchDown() {
		EstoyPulsando = true;
		print("estoy punsaldo el elefante");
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
