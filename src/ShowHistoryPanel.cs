/*
 * Opens an information panel on click. The bar, its titles, both texts and the photo become
 * visible, and the bar and photo also become clickable, while the top title and a cover bar are
 * hidden. disparitionbarreinfohistorique reverses these same toggles.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ShowHistoryPanel : MonoBehaviour {
	public GameObject barreinfohistorique;
	
	public TextMesh titretexte;
	
	public TextMesh titrebarre;
	
	public TextMesh texte1;
	
	public TextMesh texte2;
	
	public GameObject photo;
	
	public TextMesh titrebarrehaut;
	
	public GameObject barrecache;
	
	public virtual void OnMouseDown() {
		this.barreinfohistorique.renderer.enabled = true;
		this.barreinfohistorique.collider.enabled = true;
		titretexte.renderer.enabled = true;
		titrebarre.renderer.enabled = true;
		texte1.renderer.enabled = true;
		texte2.renderer.enabled = true;
		photo.renderer.enabled = true;
		photo.collider.enabled = true;
		titrebarrehaut.renderer.enabled = false;
		barrecache.renderer.enabled = false;
	}
	
	public virtual void Main() {
	}
	
	public ShowHistoryPanel() {
	}
	
}
