/*
 * Each frame, turns the object about its y axis by ten degrees per unit of sideways device tilt.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class codevue360 : MonoBehaviour {
	public virtual void Update() {
		transform.Rotate(0f, Input.acceleration.x * 10, 0f);
	}
	
	public virtual void Main() {
	}
	
	public codevue360() {
	}
	
}
