/*
 * Dismisses an explanation screen on click. It hides the text, both icons and the background, and
 * disables the background collider so it stops catching clicks.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class findebutrechpos : MonoBehaviour {
	public TextMesh textexplic;
	
	public GameObject fondcollider;
	
	public GameObject icone1;
	
	public GameObject icone2;
	
	public virtual void OnMouseDown() {
		textexplic.renderer.enabled = false;
		icone1.renderer.enabled = false;
		icone2.renderer.enabled = false;
		fondcollider.renderer.enabled = false;
		fondcollider.collider.enabled = false;
	}
	
	public virtual void Update() {
	}
	
	public virtual void Main() {
	}
	
	public findebutrechpos() {
	}
	
}
