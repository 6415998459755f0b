using UnityEngine;

/// <summary>
/// Tracks how many wood pieces remain and, while the phase conditions hold, shows the counter or
/// rewards the player when it reaches zero.
/// </summary>
public class scoremanager : MonoBehaviour {

public int nbdebois=5;
public int nbdeboisrestant;	//utilisé pour garder en tête le nombre de morceaux restants
public TextMesh textescore;	//texte affiché à l'utilisateur pour lui montrer combien de morceaux il doit récupérer

public GameObject conditionavant;		//conditions pour que le texte du score apparaisse
public GameObject conditionapres;
public GameObject testpassage;		//test qui passe au vert à la fin de la récupération des morceaux de bois
public GameObject emplacementinventaire;		//place vide de l'inventaire du joueur
public Texture objetinventaire;				//apparition de l'objet en tant que texture au niveau de l'inventaire
public GameObject casetestinventaire;
public string message;
public string messageanglais;

public void Start () {
	// The counter starts from nbdebois, 5 by default.
	nbdeboisrestant = nbdebois;
	
	if (PlayerPrefs.GetInt("choixlangue")==2)
textescore.text=messageanglais+nbdeboisrestant;
else if (PlayerPrefs.GetInt("choixlangue")==1)
textescore.text=message+nbdeboisrestant;
}

public void Update () {
	// Green before and red after mark the collecting phase as active; outside it the score is
	// hidden.
	if (conditionavant.renderer.material.color==Color.green && conditionapres.renderer.material.color==Color.red)
	{
	// Only exactly zero gives the reward; a count below zero falls through to the counter branch.
	if (nbdeboisrestant==0)
	{
		textescore.renderer.enabled=false;
		testpassage.renderer.material.color=Color.green;
		emplacementinventaire.renderer.enabled=true;
		// The inventory slot is shown but not clickable; the separate test square gets the
		// collider instead.
		emplacementinventaire.collider.enabled=false;
		emplacementinventaire.renderer.material.mainTexture=objetinventaire;
		casetestinventaire.renderer.enabled=true;
		casetestinventaire.collider.enabled=true;
	}
	else
	{
	textescore.renderer.enabled=true;
	
	if (PlayerPrefs.GetInt("choixlangue")==2)
	textescore.text=messageanglais+nbdeboisrestant;
	else if (PlayerPrefs.GetInt("choixlangue")==1)
	textescore.text=message+nbdeboisrestant;
	}
	}
	else
	textescore.renderer.enabled=false;
}
}
