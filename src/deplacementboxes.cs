/*
 * Drags @object under a finger. For each touch that begins or moves over a layerobjet collider
 * within 100 units, the object is placed at the touch point, unless the same ray also hits a
 * layerbloquant collider.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class deplacementboxes : MonoBehaviour {
	public GameObject @object;
	
	public LayerMask layerobjet;
	
	public LayerMask layerbloquant;
	
	public GameObject objet;
	
	public bool yourVar;
	
	public virtual void OnTriggerEnter(Collider other) {
		yourVar = true;
	}
	
	public virtual void Start() {
	}
	
	public virtual void Update() {
		Touch[] touches = Input.touches;
		for (int i = 0; i < touches.Length; i++) {
			Ray ray = Camera.main.ScreenPointToRay(touches[i].position);
			RaycastHit hit;
			if ((touches[i].phase == TouchPhase.Began || touches[i].phase == TouchPhase.Moved) && Physics.Raycast(ray, out hit, 100f, layerobjet)) {
				// A blocking hit anywhere along the ray, even one behind the object, skips this
				// touch.
				if (Physics.Raycast(ray, out hit, 100f, layerbloquant)) {
					continue;
				}
				// The world origin's depth in camera space, minus 0.5, sets the drag depth. For
				// example, an origin 10 units ahead places the object 9.5 units from the camera.
				Vector3 originInCamera = Camera.main.transform.InverseTransformPoint(0f, 0f, 0f);
				@object.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(touches[i].position.x, touches[i].position.y, originInCamera.z - 0.5f));
			}
		}
	}
	
	public virtual void Main() {
	}
	
	public deplacementboxes() {
	}
	
}
