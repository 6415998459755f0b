/*
 * Holds a flag that is true only while the mouse is held down on this object.
 */
using UnityEngine;

public class JumpButton : MonoBehaviour {
	public bool jumpok=false;
	// Use this for initialization
	void Start () {
		jumpok=false;
	}
	
	void OnMouseDown(){
		jumpok=true;
	}

	void OnMouseUp(){
		jumpok=false;
	}
}
