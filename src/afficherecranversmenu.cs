/*
 * Clicking shows the encadreversmenu frame and its three texts, and enables the texteoui and
 * textenon colliders so those can receive clicks.
 */
using UnityEngine;

public class afficherecranversmenu : MonoBehaviour {
	public GameObject encadreversmenu;
	public TextMesh texteprincipal;
	public TextMesh texteoui;
	public TextMesh textenon;


	public void OnMouseDown(){
		encadreversmenu.renderer.enabled=true;
		texteprincipal.renderer.enabled=true;
		texteoui.renderer.enabled=true;
		texteoui.collider.enabled=true;
		textenon.renderer.enabled=true;
		textenon.collider.enabled=true;
	
	}
}
