/*
 * When clicked, stores this object's numeroniveau under the jeucomplet preference, which other
 * scripts poll to show or hide buttons.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class onmousechangeplayerpref : MonoBehaviour {
	public int numeroniveau;
	
	public virtual new void OnMouseDown() {
		PlayerPrefs.SetInt("jeucomplet", numeroniveau);
	}
	
	public virtual new void Update() {
	}
	
	public virtual new void Main() {
	}
	
	public onmousechangeplayerpref() {
	}
	
}
