/*
 * Moves the casque toward the point where a touch begins, provided that touch's ray hits any
 * collider within 100 units. The move runs as a coroutine that lerps from the casque's position to
 * the point 15 units in front of the camera under the finger.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class deplacementperso : MonoBehaviour {
	public Vector3 destination;
	
	public GameObject casque;
	
	public Vector3 positioninitiale;
	
	private float u;
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		Touch[] touches = Input.touches;
		for (int i = 0; i < touches.Length; i++) {
			Ray ray = Camera.main.ScreenPointToRay(touches[i].position);
			RaycastHit hit;
			if (Physics.Raycast(ray, out hit, 100f) && touches[i].phase == TouchPhase.Began) {
				positioninitiale = casque.transform.position;
				destination = Camera.main.ScreenToWorldPoint(new Vector3(touches[i].position.x, touches[i].position.y, 15f));
				// Stopping running coroutines first means a new tap restarts the move from the
				// current position, so two lerps never compete.
				StopAllCoroutines();
				StartCoroutine_Auto(deplacementcasque());
				Vector3 position = casque.transform.position;
				position.z = positioninitiale.z;
				casque.transform.position = position;
			}
		}
	}
	
	public virtual IEnumerator deplacementcasque() {
		float duration = 1f;
		u = 0;
		// The loop lasts two seconds, but Lerp clamps u / duration at 1, so the casque arrives
		// after one second and is held at destination for the rest.
		while (u < 2f) {
			casque.transform.position = Vector3.Lerp(positioninitiale, destination, u / duration);
			yield return null;
			u += Time.deltaTime;
		}
	}
	
	public virtual void Main() {
	}
	
	public deplacementperso() {
	}
	
}
