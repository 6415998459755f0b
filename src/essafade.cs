using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Clicking marks this object green as a done flag and cross-fades between the outgoing and
/// incoming objects.
/// </summary>
[Serializable]
public class essafade : MonoBehaviour
{
	//on declare des objets entrants et sortant affin depouvoir les remplir depuis unity
	public GameObject objetsortant;
	public GameObject objetentrant;
	//on declare une variable quelconque. Elle peut etre utile pour l'effet de fondu.
	private float t;
	//la fonction start sert a mettre en place l'effet de fondu sortant
	public virtual void Start()
	{
		//du noir duquel on change l'alpha de la couleur pour le rendre transparent
		Color couleur = objetsortant.renderer.material.color;
		// Hidden at start by alpha only; its renderer stays enabled.
		couleur.a = 0;
		objetsortant.renderer.material.color = couleur;
	}
	//fonction qui represente l'utilisation de cet objet.
	public virtual void OnMouseDown()
	{
		//vert represente l'activation de cet objet, il signifie que cet objet est actif
		this.renderer.material.color = Color.green;
		//on active l'effet de fondu sortant
		StartCoroutine(FadeOut());
		//on active l'effet de fondu entrant
		StartCoroutine(FadeIn());
	}
	//effet de fondu sortant sur l'objet sortant
	public virtual IEnumerator FadeOut()
	{
		float duration= 1f;
		// Its own counter, as FadeIn starts in the same frame and runs on the field t.
		for(float t = 0; t < 2f; t += Time.deltaTime)
		{
			Color couleur = objetsortant.renderer.material.color;
			couleur.a = Mathf.Lerp(1f, 0, t/duration);
			objetsortant.renderer.material.color = couleur;
			yield return null;
		}
	}
	public virtual IEnumerator FadeIn()
	{
		float duration= 1f;
		for(t = 0; t < 2f; t += Time.deltaTime)
		{
			Color couleur = objetentrant.renderer.material.color;
			couleur.a = Mathf.Lerp(0, 1f, t/duration);
			objetentrant.renderer.material.color = couleur;
			yield return null;
		}
	}
	public virtual void Update()
	{
	}
}
