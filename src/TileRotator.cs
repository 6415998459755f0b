/*
 * Turns the clicked tile a quarter turn about z, cycling through 0, 90, 180, 270 and back to 0,
 * and keeps its x and y Euler angles.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class TileRotator : MonoBehaviour {
	public virtual void OnMouseDown() {
		Quaternion rotation;
		Vector3 angles;
		// A tile at rest reads back near 0, on either side of 360.
		if (transform.rotation.eulerAngles.z < 1 || transform.rotation.eulerAngles.z > 359) {
			// The rotation is copied, changed and assigned back, because transform.rotation
			// returns a copy of the struct.
			rotation = transform.rotation;
			angles = rotation.eulerAngles;
			angles.z = 90f;
			rotation.eulerAngles = angles;
			transform.rotation = rotation;
		} else if (transform.rotation.eulerAngles.z > 89 && transform.rotation.eulerAngles.z < 91) {
			rotation = transform.rotation;
			angles = rotation.eulerAngles;
			angles.z = 180f;
			rotation.eulerAngles = angles;
			transform.rotation = rotation;
		} else if (transform.rotation.eulerAngles.z > 179 && transform.rotation.eulerAngles.z < 181) {
			rotation = transform.rotation;
			angles = rotation.eulerAngles;
			angles.z = 270f;
			rotation.eulerAngles = angles;
			transform.rotation = rotation;
		} else if (transform.rotation.eulerAngles.z > 269 && transform.rotation.eulerAngles.z < 271) {
			rotation = transform.rotation;
			angles = rotation.eulerAngles;
			angles.z = 0f;
			rotation.eulerAngles = angles;
			transform.rotation = rotation;
		}
	}
	
	public virtual void Update() {
	}
	
	public virtual void Main() {
	}
	
	public TileRotator() {
	}
	
}
