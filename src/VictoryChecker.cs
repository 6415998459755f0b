/*
 * Each frame, checks whether a marker object's material is green and ten tiles sit at their
 * required quarter-turn angles. The victory text is shown while both hold. Most tiles accept one
 * or two angles, but cube9 must be at 270 and cube18 at 180.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class VictoryChecker : MonoBehaviour {
	public GameObject textevictoire;
	
	public GameObject testjeuencours;
	
	public GameObject testfin;
	
	public GameObject cube1;
	
	public GameObject cube3;
	
	public GameObject cube5;
	
	public GameObject cube8;
	
	public GameObject cube9;
	
	public GameObject cube13;
	
	public GameObject cube15;
	
	public GameObject cube16;
	
	public GameObject cube17;
	
	public GameObject cube18;
	
	public virtual void Start() {
	}
	
	/// <summary>
	/// Because this runs every frame, the result tracks the tiles live: turning a tile away hides
	/// the text again on the next frame.
	/// </summary>
	public virtual void Update() {
		// Eulerangles.z is always reported in 0..360, so a tile at 0 may read just under 360.
		// Several tiles accept two orientations because their pattern looks the same either way.
		if (testjeuencours.renderer.material.color == Color.green
			&& (cube1.transform.rotation.eulerAngles.z > -1 && cube1.transform.rotation.eulerAngles.z < 1 || cube1.transform.rotation.eulerAngles.z > 359)
			&& (cube3.transform.rotation.eulerAngles.z > 269 && cube3.transform.rotation.eulerAngles.z < 271 || cube3.transform.rotation.eulerAngles.z > -1 && cube3.transform.rotation.eulerAngles.z < 1 || cube3.transform.rotation.eulerAngles.z > 359)
			&& (cube5.transform.rotation.eulerAngles.z > -1 && cube5.transform.rotation.eulerAngles.z < 1 || cube5.transform.rotation.eulerAngles.z > 359)
			&& (cube8.transform.rotation.eulerAngles.z > 179 && cube8.transform.rotation.eulerAngles.z < 181 || cube8.transform.rotation.eulerAngles.z > 269 && cube8.transform.rotation.eulerAngles.z < 271)
			&& cube9.transform.rotation.eulerAngles.z > 269 && cube9.transform.rotation.eulerAngles.z < 271
			&& (cube13.transform.rotation.eulerAngles.z > 179 && cube13.transform.rotation.eulerAngles.z < 181 || cube13.transform.rotation.eulerAngles.z > 269 && cube13.transform.rotation.eulerAngles.z < 271)
			&& (cube15.transform.rotation.eulerAngles.z > 89 && cube15.transform.rotation.eulerAngles.z < 91 || cube15.transform.rotation.eulerAngles.z > 269 && cube15.transform.rotation.eulerAngles.z < 271)
			&& (cube16.transform.rotation.eulerAngles.z > -1 && cube16.transform.rotation.eulerAngles.z < 1 || cube16.transform.rotation.eulerAngles.z > 359 || cube16.transform.rotation.eulerAngles.z > 89 && cube16.transform.rotation.eulerAngles.z < 91)
			&& (cube17.transform.rotation.eulerAngles.z > -1 && cube17.transform.rotation.eulerAngles.z < 1 || cube17.transform.rotation.eulerAngles.z > 359 || cube17.transform.rotation.eulerAngles.z > 179 && cube17.transform.rotation.eulerAngles.z < 181)
			&& cube18.transform.rotation.eulerAngles.z > 179 && cube18.transform.rotation.eulerAngles.z < 181) {
			// The victory text becomes clickable and testfin is shown. The else branch hides only
			// the text's renderer, so the collider and testfin stay enabled once the puzzle has
			// been solved.
			textevictoire.renderer.enabled = true;
			textevictoire.collider.enabled = true;
			testfin.renderer.enabled = true;
		} else {
			textevictoire.renderer.enabled = false;
		}
	}
	
	public virtual void Main() {
	}
	
	public VictoryChecker() {
	}
	
}
