using UnityEngine;
using System;

/// <summary>
/// Reveals the background, image, arrow and a language-dependent bubble only while the step before
/// is green and the step after is still red.
/// </summary>
[Serializable]
public class ConditionalBubbleReveal : MonoBehaviour
{
	//ce script permet de faire apparaitre des images et des bulles de commentaires lorsqu'on clique dessus, sous certaines conditions.
	
	
	
	
	// on declare tous les objets necessaires, publics afin de pouvoir les rentrer dans unity
	public GameObject conditionavant;
	public GameObject conditionapres;
	public GameObject fond;
	public GameObject image;
	public GameObject bulle;
	public TextMesh texte;
	public GameObject flechesuivant;
	//on declare une variable pour stocker le message francais
	public string message;
	//on declare une variable pour stocker le message anglais
	public string messageanglais;
	public virtual void Start()
	{
	}
	//on utilise la fonction onmousedown car nous souhaitons que la partie se declenche lors du clique sur l'objet
	public virtual void OnMouseDown()
	{
	//on test le fait qu'une des conditions avant soit vrai (test de couleur) et qu'une des conditions apres soit fausse//on teste aussi que la couleur soit verte pour la condition avant. On a pris le test de couleur comme signe de condition voulue (vert) ou non voulue (rouge)
		if(conditionavant.renderer.material.color == Color.green && conditionapres.renderer.material.color == Color.red)
		{
		//on rend ces objets cliquables
			fond.collider.enabled = true;
			// The arrow and background become clickable here so the next step can be reached from
			// this bubble.
			this.flechesuivant.collider.enabled = true;
			//on rend ces objets visibles
			fond.renderer.enabled = true;
			image.renderer.enabled = true;
			image.collider.enabled = true;
			this.flechesuivant.renderer.enabled = true;
			//on rend le texte visible
			texte.renderer.enabled = true;
		//on verifie la variable choixlanguege afin de savoir si on a choisi l'anglais. Auquel cas sa valeur sera 2
			// If the language is neither 2 nor 1, the bubble becomes visible with whatever text it
			// already held.
			if(PlayerPrefs.GetInt("choixlangue") == 2)
			{
			//on met le texte affiche comme texte anglais declare plus haut
				texte.text=messageanglais;
			}
			//sinon on verifie la variable choixlanguege afin de savoir si on a choisi le francais. Auquel cas sa valeur sera 1
			else
			{
				if(PlayerPrefs.GetInt("choixlangue") == 1)
				{
				//on met le texte affiche comme texte francais declare plus haut
					texte.text=message;
				}
			}
		//on rend la bulle du texte visible
		 	bulle.renderer.enabled = true;
		}
	}
}
