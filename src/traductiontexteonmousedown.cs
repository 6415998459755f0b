using UnityEngine;
using System;

/// <summary>
/// Same language choice as the per-frame version, but applied only when this object's collider is
/// clicked, so the text stays unchanged until then.
/// </summary>
[Serializable]
public class traductiontexteonmousedown : MonoBehaviour
{
	//le script permet de changer le texte en appuyant sur l'objet
	
	
	
	// on declare une variable string pour le texte principal affiche dans une langue et une pour le texte affiche dans l'autre langue
	public string texteanglais= string.Empty;
	public string textefrancais= string.Empty;
	//on declare un textmesh publique qu'on rentrera en fonction des objets
	public TextMesh texteachanger;
	public virtual void Start()
	{
		
	}
	//on utilise la fonction onmousedown pour detecter si le bouton de la souris est enfonce sur l'objet en question
	public virtual void OnMouseDown()
	{
	//recuperation de la variable choixlanguege afin de savoir si on a choisi l'anglais. Auquel cas sa valeur sera 2
		// Values other than 2 or 1, including the default 0, leave the text untouched on click.
		if(PlayerPrefs.GetInt("choixlangue") == 2)
		{
		//on change le texte ecrit afin d'afficher l'anglais ecrit avec la variable declaree en publique plus haut
			texteachanger.text=texteanglais;
		}
		//sinon on recupere la valeur de la variable choixlanguege afin de savoir si on a choisi le francais. Auquel cas la valeur sera 1
		else
		{
			if(PlayerPrefs.GetInt("choixlangue") == 1)
			{
			//on change le texte ecrit afin d'afficher le francais ecrit avec la variable declaree en publique plus haut
				texteachanger.text=textefrancais;
			}
		}
	}
}
