using UnityEngine;
using System;

/// <summary>
/// Sets the text every frame from the stored language, so edits to the TextMesh made elsewhere are
/// overwritten on the next frame.
/// </summary>
[Serializable]
public class traductiontexte1 : MonoBehaviour
{
	//ce script permet de donner a un objet son texte dans la langue souhaitee
// on declare une variable string pour le francais et une pour l'anglais
	public string texteanglais= string.Empty;
	public string textefrancais= string.Empty;
	//on declare un textmesh public afin qu'on puisse le rentrer manuellement depuis Unity
	public TextMesh texteachanger;
	public virtual void Start()
	{
		

	}
	//cette methode fait appel a chaque frame
	public virtual void Update()
	{
	//on recupere la valeur de la variable choixlanguege afin de savoir quelle langue a ete choisie. On a la valeur 2 si c'est l'anglais qui a ete choisi.
		// Only 2 and 1 are handled; with any other value, such as 0 when the key was never saved,
		// the text keeps whatever it already had.
		if(PlayerPrefs.GetInt("choixlangue") == 2)
		{
		//on charge le texte anglais qu'on a declare en public pour effectivement changer le texte dans la langue voulue
			texteachanger.text=texteanglais;
		}
		//sinon on recupere la valeur de la variable choixlanguege afin de savoir si on a choisi le francais. Auquel cas sa valeur sera 1
		else
		{
			if(PlayerPrefs.GetInt("choixlangue") == 1)
			{
			//on charge le texte francais qu'on a declare en public pour effectivement changer le texte dans la langue voulue
				texteachanger.text=textefrancais;
			}
		}
	}
}
