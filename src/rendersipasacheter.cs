/*
 * Does the inverse of renderifachete. Each frame, the button, its collider and its label are
 * enabled unless jeucomplet equals 1, including when the key was never set and reads 0.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class rendersipasacheter : MonoBehaviour {
	public TextMesh textebouton;
	
	public GameObject bouton;
	
	public virtual new void Start() {
	}
	
	public virtual new void Update() {
		if (PlayerPrefs.GetInt("jeucomplet") == 1) {
			bouton.collider.enabled = false;
			bouton.renderer.enabled = false;
			textebouton.renderer.enabled = false;
		} else {
			bouton.collider.enabled = true;
			bouton.renderer.enabled = true;
			textebouton.renderer.enabled = true;
		}
	}
	
	public virtual new void Main() {
	}
	
	public rendersipasacheter() {
	}
	
}
