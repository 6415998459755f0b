/*
 * Tints this object's material green whenever the mouse is pressed on its collider.
 */
using UnityEngine;

public class ClickTurnsGreen : MonoBehaviour {

	void OnMouseDown(){this.gameObject.renderer.material.color=Color.green;}
} // fin
