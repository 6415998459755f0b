using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Step transition like the previous-step fade, but the old images keep their renderers for 2
/// seconds so their fade-out can be seen.
/// </summary>
[Serializable]
public class flechsuivantcarte : MonoBehaviour
{
	//le script permet de faire apparaitre une image, le bouton pour passer a la suite, une bulle de texte. L'image disparait quand on passe a la suite.
	
	
	
	// on cree un objet image public afin de pouvoir le rentrer depuis Unity
	public GameObject image;
	// on cree un objet bulle public afin de pouvoir le rentrer depuis Unity
	public GameObject bulle;
	// on cree un objet texte public afin de pouvoir le rentrer depuis Unity
	public TextMesh texte;
	//on cree un objet flechesuivant public afin de pouvoir le rentrer depuis Unity
	public GameObject flechesuivant;
	//on cree une variable pour stocker le message francais
	public string message;
	//on cree une variable pour stocker le message anglais
	public string messageanglais;
	//on cree un objet bulle public pour pouvoir le manipuler depuis le script (il sera rentre depuis Unity)
	public GameObject bulleavant;
	//on cree un objet texte public pour pouvoir le manipuler depuis le script (il sera rentre depuis Unity)
	public TextMesh texteavant;
	//on cree un objet flechesuivant public afin de pouvoir le manipuler depuis le script
	public GameObject flecheavant;
	//on cree un objet image public afin de pouvoir le manipuler depuis le script
	public GameObject imageavant;
	//on cree un objet image public afin de pouvoir le manipuler depuis le script
	public GameObject image2avant;
	//on cree une variable pour l'effet de fondu entrant
	private float u;
	
	//on utilise la fonction onmousedown car nous souhaitons que l'evenement arrive si on clique sur l'objet
	public virtual IEnumerator OnMouseDown()
	{
		//cette fonction active et desactive les bons objets dans la sequence de tuto
		//on rend l'image visible
		image.renderer.enabled = true;
		//on active l'effet de fondu
		StartCoroutine(FadeIn( image));
		//on active l'effet de fondu sur 2 images
		StartCoroutine(FadeOut( imageavant));
		//on active l'effet de fondu sur 2 images
		StartCoroutine(FadeOut( image2avant));
		//on rend ces objets non cliquables
		imageavant.collider.enabled = false;
		// Colliders go off at once so the old images can no longer be clicked during their fade.
		image2avant.collider.enabled = false;
		//on rend ces objets invisibles
		texteavant.renderer.enabled = false;
		bulleavant.renderer.enabled = false;
		// The previous arrow loses both renderer and collider so only this step's arrow can
		// advance.
		flecheavant.renderer.enabled = false;
		flecheavant.collider.enabled = false;
		//on active ces objets
		this.flechesuivant.renderer.enabled = true;
		this.flechesuivant.collider.enabled = true;
		//on rend visible le texte
		texte.renderer.enabled = true;
		//on test si l'anglais a ete choisi
		// Values other than 2 or 1 keep the existing text in the bubble.
		if(PlayerPrefs.GetInt("choixlangue") == 2)
		{
		//on met le texte anglais au bon endroit
			texte.text=messageanglais;
		}
		else
		{
			if(PlayerPrefs.GetInt("choixlangue") == 1)
			{
			//on met le texte francais au bon endroit
				texte.text=message;
			}
		}
		//on rend visible la bulle
		 	bulle.renderer.enabled = true;
		//on attend 2 secondes
		yield return new WaitForSeconds(2);
		//on rend invisibles les derniers 2 objets (images de la page precedente)
		imageavant.renderer.enabled = false;
		image2avant.renderer.enabled = false;
	}
	//effet de fondu sortant
	public virtual IEnumerator FadeOut(GameObject objetfadeout)
	{
		float duration = 1f;
		for (float t = 0; t < 2f; t += Time.deltaTime) 
		{
			Color couleur = objetfadeout.renderer.material.color;
			couleur.a = Mathf.Lerp (1f, 0, t / duration);
			objetfadeout.renderer.material.color = couleur;
			yield return null;
		}
	}
	//effet de fondu entrant
	public virtual IEnumerator FadeIn( GameObject objetfadein)
	{
		float duration= 1f;
		for(u = 0; u < 2f; u += Time.deltaTime)
		{
			Color couleur = objetfadein.renderer.material.color;
			couleur.a = Mathf.Lerp(0, 1f, u/duration);
			objetfadein.renderer.material.color = couleur;
			yield return null;
		}
	}

}
