using UnityEngine;

/// <summary>
/// Turns this object's material red as soon as it starts; nothing else happens here.
/// </summary>
public class couleutdebut : MonoBehaviour {
		
	// Use this for initialization
	void Start () {
	renderer.material.color=Color.red;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
