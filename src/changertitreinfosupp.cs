/*
 * A click sets texteachanger to texteanglais when choixlangue is 2, or to textefrancais when it is
 * 1. Other values leave it unchanged.
 */
using UnityEngine;

public class changertitreinfosupp : MonoBehaviour
{

	public string texteanglais = "";
	public string textefrancais = "";
	public TextMesh texteachanger;


	// Use this for initialization
	void Start ()
	{
	
	}

	void OnMouseDown()
	{
		if (PlayerPrefs.GetInt ("choixlangue") == 2) {
			texteachanger.text = texteanglais;
				
			}
		if (PlayerPrefs.GetInt ("choixlangue") == 1) {
			texteachanger.text = textefrancais;
		}


	}
}
