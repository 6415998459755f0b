/*
 * Clicking closes the conversation by hiding the panel and disabling its clickable parts. It also
 * turns testpassage's material green, the colour other scripts test for, and hides image2 and
 * image3.
 */
using UnityEngine;

public class flechefinconversation : MonoBehaviour {

public GameObject fond;
public GameObject perso1;
public GameObject bulle;
public TextMesh texte;
public GameObject flechesuivant;

public GameObject testpassage;

public GameObject image2;
public GameObject image3;


	void OnMouseDown()
	{
	fond.renderer.enabled=false;
	perso1.renderer.enabled=false;
	perso1.collider.enabled=false;
	bulle.renderer.enabled=false;
	texte.renderer.enabled=false;
	flechesuivant.renderer.enabled=false;
	fond.collider.enabled=false;
	flechesuivant.collider.enabled=false;
	
	testpassage.renderer.material.color=Color.green;
	
	image2.renderer.enabled=false;
	image2.collider.enabled=false;
	image3.renderer.enabled=false;
	image3.collider.enabled=false;
	}


}
