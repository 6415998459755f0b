/*
 * Shows a hint box with text in the chosen language, but only while conditionavant is green and
 * conditionapres is red.
 */
using UnityEngine;

public class ShowHintBox : MonoBehaviour
{
	public GameObject conditionavant;
	public GameObject conditionapres;
	public GameObject boiteindice;
	public TextMesh texteindice;
	
	public string textefrancais = "";
	public string texteanglais = "";
	

	
	void OnMouseDown()
	{
		if (conditionavant.renderer.material.color == Color.green && conditionapres.renderer.material.color == Color.red)
		{
			boiteindice.renderer.enabled = true;
			boiteindice.collider.enabled = true;
			texteindice.renderer.enabled = true;
			
			// A choixlangue of 2 picks texteanglais and 1 picks textefrancais. Any other value,
			// including an unset key read as 0, leaves the previous text.
			if (PlayerPrefs.GetInt ("choixlangue") == 2) {
				texteindice.text = texteanglais;
				
			}
			if (PlayerPrefs.GetInt ("choixlangue") == 1) {
				texteindice.text = textefrancais;
			}
		}
	}

}
