using UnityEngine;

//Ce script permet de gérer les bulles dans les conversations, c'est à dire de passer de la bulle de l'avatar à la bulle du perso.


public class flechesuivant : MonoBehaviour {
	
	

/// <summary>
/// One dialogue step: shows the next speaker's bubble and text and hides the previous one.
/// </summary>
public GameObject image;
public TextMesh texte;

public GameObject nextClickTarget;
public GameObject bulle;
public string message;
public string messageanglais;

//pour la bulle05
public GameObject bulleavant;
public TextMesh texteavant;
public GameObject flecheavant;
public GameObject imageavant;


	// Update is called once per frame
	void Update () {
	}

	
	void OnMouseDown()
	{
	image.renderer.enabled=true;
	nextClickTarget.renderer.enabled=true;
	// The next arrow becomes clickable so the player can move on to the following bubble.
	nextClickTarget.collider.enabled=true;
	texte.renderer.enabled=true;
	
	// choixlangue 2 means English and 1 means French; any other value leaves the text unchanged.
	if(PlayerPrefs.GetInt("choixlangue")==2)
	{
		texte.text=messageanglais;
	}
	else if(PlayerPrefs.GetInt("choixlangue")==1)
	{
		texte.text=message;
	}

	bulle.renderer.enabled=true;
	
	//pour la bulle05
	flecheavant.renderer.enabled=false;
	// The previous arrow's collider is switched off as well, so it cannot be clicked again.
	flecheavant.collider.enabled=false;
	imageavant.renderer.enabled=false;
	imageavant.collider.enabled=false;
	texteavant.renderer.enabled=false;
	bulleavant.renderer.enabled=false;

	}


}
