/*
 * A click hides this object and disables its collider, so later clicks on it are no longer
 * received.
 */
using UnityEngine;

public class HideOnClick : MonoBehaviour
{

	void OnMouseDown()
	{
		collider.enabled = false;
		renderer.enabled = false;
	}

	void Update ()
	{

	}
}
