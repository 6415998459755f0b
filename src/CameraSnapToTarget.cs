/*
 * Moves the main camera once, at start, onto the world position of positioncible.
 */
using UnityEngine;


public class CameraSnapToTarget : MonoBehaviour {


public GameObject positioncible;

private Vector3 coordonneepositioncible;


	// Use this for initialization
	void Start ()
	{
	coordonneepositioncible=positioncible.transform.position;
	

	Camera.main.transform.position = coordonneepositioncible;
	}
}
