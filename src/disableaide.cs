/*
 * Clicking hides the aide object's renderer; Update does nothing.
 */
using UnityEngine;

public class disableaide : MonoBehaviour {
	public GameObject aide;

	public void OnMouseDown(){
		aide.renderer.enabled=false;

	}

	public void Update () {
		
	}
}
