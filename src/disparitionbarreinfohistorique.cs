/*
 * Closes the information panel on click by undoing ShowHistoryPanel's toggles. The bar, titles,
 * texts and photo are hidden and lose their colliders, while the top title and cover bar reappear.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class disparitionbarreinfohistorique : MonoBehaviour {
	public GameObject barreinfohistorique;
	
	public TextMesh titretexte;
	
	public TextMesh titrebarre;
	
	public TextMesh texte1;
	
	public TextMesh texte2;
	
	public GameObject photo;
	
	public TextMesh titrebarrehaut;
	
	public GameObject barrecache;
	
	public GameObject imagegrosplan;
	
	public virtual void OnMouseDown() {
		this.barreinfohistorique.renderer.enabled = false;
		this.barreinfohistorique.collider.enabled = false;
		titretexte.renderer.enabled = false;
		titrebarre.renderer.enabled = false;
		texte1.renderer.enabled = false;
		texte2.renderer.enabled = false;
		photo.renderer.enabled = false;
		photo.collider.enabled = false;
		titrebarrehaut.renderer.enabled = true;
		barrecache.renderer.enabled = true;
		// The close-up image is hidden and made unclickable here too, so closing the panel also
		// dismisses it.
		imagegrosplan.renderer.enabled = false;
		imagegrosplan.collider.enabled = false;
	}
	
	public virtual void Main() {
	}
	
	public disparitionbarreinfohistorique() {
	}
	
}
