/*
 * Sets this object's material colour to red once, when it starts.
 */
using UnityEngine;

public class RedOnStart : MonoBehaviour {
	
	public void Start(){
		renderer.material.color=Color.red;
	}
}
