/*
 * Clicking sets engrenageindice's timerpasser starttime to the current time, truncated to whole
 * seconds.
 */
using UnityEngine;

public class changertempsindice : MonoBehaviour {

	public void OnMouseDown(){
		GameObject.Find("engrenageindice").GetComponent<timerpasser>().starttime=(int)Time.time;
	}
}
