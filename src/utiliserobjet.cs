/*
 * On click, if the condition object is green, uses the item once. This collider is disabled so the
 * click cannot fire again, testpassage turns green, another object's texture is swapped and the
 * inventory slot is hidden.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class utiliserobjet : MonoBehaviour {
	public GameObject testpassage;
	
	public GameObject emplacementinventaire;
	
	public Texture nouvelletexture;
	
	public GameObject objetchangertexture;
	
	public GameObject conditionobjet;
	
	public virtual void OnMouseDown() {
		if (conditionobjet.renderer.material.color == Color.green) {
			collider.enabled = false;
			testpassage.renderer.material.color = Color.green;
			objetchangertexture.renderer.material.mainTexture = nouvelletexture;
			emplacementinventaire.renderer.enabled = false;
		}
	}
	
	public virtual void Main() {
	}
	
	public utiliserobjet() {
	}
	
}
