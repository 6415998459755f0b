/*
 * Each frame, checks five marker objects. Once all five materials are green, it shows the cutscene
 * object and enables its collider, and nothing here hides it again.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class objectifrecherchepos : MonoBehaviour {
	public GameObject test1;
	
	public GameObject test2;
	
	public GameObject test3;
	
	public GameObject test4;
	
	public GameObject test5;
	
	public GameObject cutscene;
	
	public virtual void Update() {
		if (test1.renderer.material.color == Color.green && test2.renderer.material.color == Color.green && test3.renderer.material.color == Color.green && test4.renderer.material.color == Color.green && test5.renderer.material.color == Color.green) {
			cutscene.renderer.enabled = true;
			cutscene.collider.enabled = true;
		}
	}
	
	public virtual void Main() {
	}
	
	public objectifrecherchepos() {
	}
	
}
