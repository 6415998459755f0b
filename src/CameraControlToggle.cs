/*
 * Flips the stored camera-control mode between 1 and 2 on each click. On first start it seeds the
 * mode with 2, and each click also resets the main camera's rotation to zero.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class CameraControlToggle : MonoBehaviour {
	public virtual void Start() {
		if (!PlayerPrefs.HasKey("controlecamera")) PlayerPrefs.SetInt("controlecamera", 2);
	}
	
	public virtual void OnMouseDown() {
		Camera.main.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
		// Any stored value other than 1 or 2 is left unchanged.
		if (PlayerPrefs.GetInt("controlecamera") == 1) PlayerPrefs.SetInt("controlecamera", 2); else if (PlayerPrefs.GetInt("controlecamera") == 2) PlayerPrefs.SetInt("controlecamera", 1);
	}
	
	public virtual void Update() {
	}
	
	public virtual void Main() {
	}
	
	public CameraControlToggle() {
	}
	
}
