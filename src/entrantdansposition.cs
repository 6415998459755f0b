/*
 * When any collider enters this trigger, the testposition object turns green and the marqueok mark
 * appears. Other scripts poll that green colour.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class entrantdansposition : MonoBehaviour {
	public GameObject testposition;
	
	public GameObject marqueok;
	
	public virtual void OnTriggerEnter(Collider other) {
		testposition.renderer.material.color = Color.green;
		marqueok.renderer.enabled = true;
	}
	
	public virtual void Main() {
	}
	
	public entrantdansposition() {
	}
	
}
