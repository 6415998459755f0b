/*
 * Each frame, sets this object's texture to match the camera-control preference. Mode 1 shows
 * texture360, mode 2 shows texture180, and any other value leaves the current texture in place.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class changementiconecontrolcamera : MonoBehaviour {
	public Texture texture360;
	
	public Texture texture180;
	
	public virtual void Update() {
		if (PlayerPrefs.GetInt("controlecamera") == 1) renderer.material.mainTexture = texture360; else if (PlayerPrefs.GetInt("controlecamera") == 2) renderer.material.mainTexture = texture180;
	}
	
	public virtual void Main() {
	}
	
	public changementiconecontrolcamera() {
	}
	
}
