using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// A click pins the country when its step is open, and separately shows a 2-second warning when the
/// wrong-step pair matches.
/// </summary>
[Serializable]
public class payspunaise : MonoBehaviour
{
	//ce script permet d'ecrire le nom du pays seulement si on en a 2 avant, et de rendre invisible le nom du pays seulement si on en a pas assez
	
	
	
	// on cree tous les objets necessaires publics afin de pouvoir les rentrer depuis Unity
	public GameObject punaise;
	public GameObject testpays;
	public GameObject conditionavant;
	public GameObject conditionapres;
	public GameObject conditionavantpasbonne;
	public GameObject conditionaprespasbonne;
	public TextMesh textebas;
	//on cree une variaible pour stocker le message francais, cette variable est publique afin de pouvoir l'entrer manuellement depuis Unity
	public string message;

	//on utilise la fonction onmousedown car nous souhaitons que l'evenement arrive si on clique sur l'objet
	public virtual IEnumerator OnMouseDown()
	{
	//on test le fait qu'une des conditions avant soit vrai (test de couleur) et qu'une des conditions apres soit fausse
	//on teste aussi que la couleur soit verte pour la condition avant. On a pris le test de couleur comme signe de condition voulue (vert) ou non voulue (rouge)
		if(conditionavant.renderer.material.color == Color.green && conditionapres.renderer.material.color == Color.red)
		{
		//on rend visible l'objet punaise
			punaise.renderer.enabled = true;
			//on rend vert l'objet testpays afin de le notifier du bon deroulement de la situation
			testpays.renderer.material.color = Color.green;
		}
		//on teste le fait qu'une des 2 conditions est vraie et que l'autre ne l'est pas (test de couleur)
		if(conditionavantpasbonne.renderer.material.color == Color.green && conditionaprespasbonne.renderer.material.color == Color.red)
		{
		//on rend visible l'objet texte
			textebas.renderer.enabled = true;
			//on change le texte de l'objet par un message francais declare plus haut
			textebas.text=message;
			//on crre une pause de 2 secondes afin de laisser le temps a immagination
			yield return new WaitForSeconds(2);
			//on rend à nouveau cet objet invisible
			textebas.renderer.enabled = false;
		}
	}
	//cette methode fait appel à chaque frame
	public virtual void Update()
	{
	}
}
