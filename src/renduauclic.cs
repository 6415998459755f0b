/*
 * On click, this object's renderer is shown. Unity runs the IEnumerator OnMouseDown as a
 * coroutine, so two seconds later the next dialogue, its bubble and its text appear, and the
 * dialogue becomes clickable.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class renduauclic : MonoBehaviour {
	public GameObject dialogue2;
	
	public GameObject bulledialogue2;
	
	public TextMesh textedialogue2;
	
	public virtual IEnumerator OnMouseDown() {
		renderer.enabled = true;
		yield return new WaitForSeconds(2f);
		dialogue2.renderer.enabled = true;
		dialogue2.collider.enabled = true;
		bulledialogue2.renderer.enabled = true;
		textedialogue2.renderer.enabled = true;
	}
	
	public virtual void Update() {
	}
	
	public virtual void Main() {
	}
	
	public renduauclic() {
	}
	
}
