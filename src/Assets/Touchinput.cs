/*
 * Turns screen touches into messages on scene objects. On each frame with at least one touch, a
 * ray is cast from this object's camera through every touch point, limited to touchInputMask. The
 * object hit receives OnTouchDown, OnTouchStay, OnTouchUp or OnTouchExit, chosen by touch phase,
 * with the hit point. Objects hit on the previous touch frame but not on this one also get
 * OnTouchExit.
 */
using UnityEngine;
using System.Collections.Generic;

public class Touchinput : MonoBehaviour {

	public LayerMask touchInputMask;

	private List<GameObject> touchList;
	private GameObject[] touchesOld;
	
	public Touchinput() {
		touchList = new List<GameObject>();
	}
	
	void Update () {

		//Detectar Escape
		if(Input.GetKeyDown(KeyCode.Escape)) 
			Application.Quit();
	
		RaycastHit hit = new RaycastHit();

		if(Input.touchCount >0){
			// Snapshot of last frame's hits, kept so that objects no longer under any finger can
			// be found after the loop.
			touchesOld = new GameObject[touchList.Count];
			touchList.CopyTo(touchesOld);
			touchList.Clear();
			foreach(Touch touch in Input.touches){
				Ray ray = GetComponent<Camera>().ScreenPointToRay(touch.position);
				
				if(Physics.Raycast(ray,out hit,Mathf.Infinity,touchInputMask)){
					GameObject recipient = hit.transform.gameObject;
					touchList.Add(recipient);
					if(touch.phase == TouchPhase.Began){
							recipient.SendMessage("OnTouchDown",hit.point,SendMessageOptions.DontRequireReceiver);
					}
					if(touch.phase == TouchPhase.Ended){
							recipient.SendMessage("OnTouchUp",hit.point,SendMessageOptions.DontRequireReceiver);
					}
					if(touch.phase == TouchPhase.Stationary || touch.phase == TouchPhase.Moved){
								recipient.SendMessage("OnTouchStay",hit.point,SendMessageOptions.DontRequireReceiver);
					}
					if(touch.phase == TouchPhase.Canceled){
						recipient.SendMessage("OnTouchExit",hit.point,SendMessageOptions.DontRequireReceiver);
					}
				}
			}
			foreach(GameObject g in touchesOld){
				if(!touchList.Contains(g)){
						g.SendMessage("OnTouchExit",hit.point,SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}

}
