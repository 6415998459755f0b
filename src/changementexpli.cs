/*
 * A click fills titreachanger and texteachanger with the strings chosen by the saved choixlangue,
 * then swaps photo's main texture.
 */
using UnityEngine;

public class changementexpli : MonoBehaviour
{
	public string titreanglais = "";
	public string titrefrancais = "";
	public TextMesh titreachanger;
	public string texteanglais = "";
	public string textefrancais = "";
	public TextMesh texteachanger;

	public GameObject photo;
	public Texture texture;

	// Use this for initialization
	void Start ()
	{

	}

	void OnMouseDown()
	{
		// Only values 1 and 2 change the text. Other values keep the old strings, but the photo
		// still changes.
		if (PlayerPrefs.GetInt ("choixlangue") == 2) {
			titreachanger.text = titreanglais;
			texteachanger.text = texteanglais;
				
		}
		if (PlayerPrefs.GetInt ("choixlangue") == 1) {
			titreachanger.text = titrefrancais;
			texteachanger.text = textefrancais;
		}
		
		photo.renderer.material.mainTexture = texture;
	}
	
	
}
