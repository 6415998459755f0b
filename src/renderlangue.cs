using UnityEngine;
using System;

/// <summary>
/// Reads the language choice every frame, so the renderer follows a change made elsewhere without a
/// reload.
/// </summary>
[Serializable]
public class renderlangue : MonoBehaviour
{
	//cet script permet d'afficher l'objet portant ce script seulement en fonction de la langue choisie
	
	
	
	
	//cette methode est appelee chaque frame
   public virtual void Update()
	{
	//on regarde si la langue qui a ete selectionne est l'anglais
		// Value 2 shows the object and 1 hides it; any other value, including the default 0 when
		// the key was never set, leaves the renderer as it is.
		if(PlayerPrefs.GetInt("choixlangue") == 2)
		{
		//si c'estbien l'anglais on enable le renderer (il est disabled de base donc l'objet n'est pas visible). Ca rend l'objet visible.
			this.renderer.enabled = true;
		}
		//sinon on regarde si c'est le francais de selectionne
		else
		{
			if(PlayerPrefs.GetInt("choixlangue") == 1)
			{
			//si c'est le cas, on desactive. L'objet n'est donc pas visible.
				this.renderer.enabled = false;
			}
		}
	}
}
