using UnityEngine;

public class prueba_pulsar : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	

	}

	/// <summary>
	/// Only logs the touch; no pressed state is kept here.
	/// </summary>
	void OnTouchDown(){
		print("estoy punsaldo el elefante");
	}
}
