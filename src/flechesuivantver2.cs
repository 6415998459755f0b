using UnityEngine;

//Ce script est le même que flechesuivant.cs sauf que l'image2 est réafiché à la fin


public class flechesuivantver2 : MonoBehaviour {

/// <summary>
/// Same as flechesuivant, but the previous image gets its collider back at the end.
/// </summary>
public GameObject image;
public TextMesh texte;

public GameObject flechesuivant;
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
	//pour la bulle05
	flecheavant.renderer.enabled=false;
	flecheavant.collider.enabled=false;
	imageavant.renderer.enabled=false;
	imageavant.collider.enabled=false;
	texteavant.renderer.enabled=false;
	bulleavant.renderer.enabled=false;

	

	image.renderer.enabled=true;
	flechesuivant.renderer.enabled=true;
	flechesuivant.collider.enabled=true;
	// Only the collider comes back; imageavant stays hidden but can still be clicked.
	imageavant.collider.enabled=true;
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
	}


}
