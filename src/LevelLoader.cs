using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Fades the black cover in, shows a centred loading picture, then loads the scene named by
/// levelsuivant.
/// </summary>
[Serializable]
public class LevelLoader : MonoBehaviour
{
	//le script permet d'effectuer un effet de fondu avant de changer de scene lorsqu'on clique sur le menu
	
	// on cree un objet fondnoir public afin de pouvoir le rentrer depuis Unity
	public GameObject fondnoir;
	//on cree une variable pour stocker le niveau suivant
	public string levelsuivant= "menu";
	// on cree une variable prive pour pouvoir effectuer l'effet de fondu
	private float u;
	//on cree 2 variables pour la texture de chargement
	private float myTextureWidth= 512;
	private float myTextureHeight= 512;
	//on cree une variable pour stocker la texture de chargement
	public Texture texturechargement;
	//on cree une variable afin d'utiliser le code de la texture de chargement
	private int testchargement;
	//fonction de demarrage du jeu pour mettre la valeur de la variable texturechargement a 2. Ainsi elle ne s'affiche pas.
	public virtual void Start()
	{
		// Any value other than 1 keeps the loading picture hidden.
		testchargement = 2;
	}
	//on utilise la fonction OnMouseDown car nous souhaitons que l'evenement arrive si on clique sur l'objet
	public virtual IEnumerator OnMouseDown()
	{
	//on rend l'objet fondnoir visible
		fondnoir.renderer.enabled = true;
		//on met son alpha a 0 pour l'effet de fondu
		Color couleur = fondnoir.renderer.material.color;
		// The cover starts fully transparent so the fade begins from nothing rather than from its
		// stored alpha.
		couleur.a = 0;
		fondnoir.renderer.material.color = couleur;
		//on active l'effet de fondu
		StartCoroutine(FadeIn( fondnoir));
		//on attends pendant 1secondes afin que le fondu ait le temps d'etre efficace
		yield return new WaitForSeconds(1);
		//on met la variable texturechargement a 1 (pour afficher la texture de chargement
		testchargement = 1;
		//on load le niveau suivant
		Application.LoadLevel(levelsuivant);
	}
	//cette fonction permet d'afficher la texture de chargement
	public virtual void OnGUI()
	{
		if(testchargement == 1)
		{
			//on dessine la texture avec la propriete drawtexture, en calculant les proportions de l'ecran avec Screen.width et Screen.height pour toute taille d'ecran
			GUI.DrawTexture(new Rect(((Screen.width - myTextureWidth) / 2), ((Screen.height - myTextureHeight) / 2), myTextureWidth, myTextureHeight), texturechargement);
		}

	}
	//effet de fondu pour l'apparition.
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
