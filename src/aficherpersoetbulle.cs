/*
 * On a click, shows a backdrop, an image, a speech bubble and a next arrow, turns on their
 * colliders, and sets the bubble text at once from message or messageanglais by the "choixlangue"
 * preference.
 */
using System;
using UnityEngine;

[Serializable]
public class aficherpersoetbulle : MonoBehaviour
{
	public GameObject fond;
	public GameObject image;
	public GameObject bulle;
	public GameObject flechesuivant;
	public TextMesh texte;
	public string message;
	public string messageanglais;
	
	public void OnMouseDown ()
	{
			fond.collider.enabled = true;
			flechesuivant.collider.enabled = true;
			fond.renderer.enabled = true;
			image.renderer.enabled = true;
			image.collider.enabled = true;
			flechesuivant.renderer.enabled = true;
			texte.renderer.enabled = true;
			// With a value other than 1 or 2, the text keeps whatever it held before.
			if (PlayerPrefs.GetInt("choixlangue") == 2) {
				texte.text = messageanglais;
			} else {
						if (PlayerPrefs.GetInt("choixlangue") == 1) {
				texte.text = message;
			}
			}
			bulle.renderer.enabled = true;
	}
	
	public void Main ()
	{
	}
}
