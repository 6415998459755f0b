/*
 * A click hides the hint text and this object, and ends further clicks.
 */
using UnityEngine;

public class HideHintText : MonoBehaviour {
	public TextMesh texteindice;
	
	public void OnMouseDown(){
		texteindice.renderer.enabled=false;
		renderer.enabled=false;
		collider.enabled=false;
	}
}
