/*
 * Each new touch that hits any collider within 100 units slides the casque object's x and y toward
 * a world point under the finger. The touch handler records the start position and target in
 * shared fields, and the coroutine reads them each frame. All coroutines are stopped before the
 * new one starts, so a fresh touch cancels the current slide.
 */
using UnityEngine;
using System.Collections;

public class copierdeplacementx : MonoBehaviour {
	public Vector3 destination;
	public GameObject casque;
	public Vector3 positioninitiale;
	private float u;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		foreach(Touch touch in Input.touches)
		{
			Ray ray = Camera.main.ScreenPointToRay(touch.position);
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit,100) && touch.phase ==TouchPhase.Began)
			{
			positioninitiale=casque.transform.position;
			Vector3 positioncamera;
			// The world origin in camera space gives its depth along the camera's view; 0.5 less
			// sets the target's depth just short of it.
			positioncamera=Camera.main.transform.InverseTransformPoint(0,0,0);
			destination=Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x, touch.position.y,positioncamera.z-0.5f));
				StopAllCoroutines();
				StartCoroutine(deplacementcasque());
			}
		}
	}


	
	public IEnumerator deplacementcasque(){
		var duration = 1.0f;
		u=0.0f;
		// The loop runs 2 seconds but duration is 1, and Mathf.Lerp clamps past 1. So at u=0.5 the
		// object is halfway, and from u=1 it holds at the destination.
		while(u<2.0f){
			float y= Mathf.Lerp(positioninitiale.y, destination.y, u / duration);
			Vector3 casquepos=casque.transform.position;
			casquepos.y=y;
			casque.transform.position=casquepos;

			float x= Mathf.Lerp(positioninitiale.x, destination.x, u / duration);
			Vector3 casquepos1=casque.transform.position;
			casquepos1.x=x;
			casque.transform.position=casquepos1;
			
			yield return null;
			u += Time.deltaTime;
		}
	}
} // fin
