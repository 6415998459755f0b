/*
 * Each frame, shows the button and its label and enables its collider only while the jeucomplet
 * preference equals 1. Otherwise all three are hidden or disabled.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class renderifachete : MonoBehaviour {
	public TextMesh textebouton;
	
	public GameObject bouton;
	
	public virtual new void Start() {
	}
	
	public virtual new void Update() {
		if (PlayerPrefs.GetInt("jeucomplet") == 1) {
			bouton.collider.enabled = true;
			bouton.renderer.enabled = true;
			textebouton.renderer.enabled = true;
		} else {
			bouton.collider.enabled = false;
			bouton.renderer.enabled = false;
			textebouton.renderer.enabled = false;
		}
	}
	
	public virtual new void Main() {
	}
	
	public renderifachete() {
	}
	
}
