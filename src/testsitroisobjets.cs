/*
 * Each frame, once all three watched objects are green, turns this object green as well, so checks
 * can be chained. It never turns back.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class testsitroisobjets : MonoBehaviour {
	public GameObject testobjet1;
	
	public GameObject testobjet2;
	
	public GameObject testobjet3;
	
	public virtual void Update() {
		if (testobjet1.renderer.material.color == Color.green && testobjet2.renderer.material.color == Color.green && testobjet3.renderer.material.color == Color.green) renderer.material.color = Color.green;
	}
	
	public virtual void Main() {
	}
	
	public testsitroisobjets() {
	}
	
}
