/*
 * Clicking saves 0 as the niveauencours float in PlayerPrefs.
 */
using UnityEngine;

public class nouvelleparteiscript1 : MonoBehaviour {

	public void OnMouseDown(){
		PlayerPrefs.SetFloat("niveauencours",0);
	}

	public void Update () {
		
	}
}
