/*
 * Clicking hides the encadreversmenu frame and its three texts and disables the texteoui and
 * textenon colliders, undoing what afficherecranversmenu shows.
 */
using UnityEngine;

public class retirerancadreversmenu : MonoBehaviour {
	public GameObject encadreversmenu;
	public TextMesh texteprincipal;
	public TextMesh texteoui;
	public TextMesh textenon;

	public void OnMouseDown(){
		
		
		encadreversmenu.renderer.enabled=false;
		texteprincipal.renderer.enabled=false;
		texteoui.renderer.enabled=false;
		texteoui.collider.enabled=false;
		textenon.renderer.enabled=false;
		textenon.collider.enabled=false;
		
	}
}
