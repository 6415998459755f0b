using UnityEngine;

//Ce script fait tourner la fleur du niveau 1.1


public class Rotator : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	// Turns 5 degrees a frame, so the speed depends on the frame rate.
	transform.Rotate(0,-5,0);
	}
		
				
}
