using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Once all three countries are green and the step flag is still red, runs the transition a single
/// time.
/// </summary>
[Serializable]
public class reglecarte : MonoBehaviour
{
	//le script permet d'effectuer des effet de fondu et de passer à l'etape suivante si on coche l'intégralité des pays
	
	// on cree tous les objets necessaires publics afin de pouvoir les rentrer depuis Unity
	public GameObject testpays1;
	public GameObject testpays2;
	public GameObject testpays3;
	public GameObject imageavant;
	public GameObject imagesuivante;
	public GameObject punaise1;
	public GameObject punaise2;
	public GameObject punaise3;
	public GameObject testdepassage;
	public GameObject flechesuivant;
	//on cree 2 variables pour les effets de fondu
	private float t;
	/// <summary>
	/// FadeOut and FadeIn use separate counters so the cross-fade of the two images does not
	/// interfere.
	/// </summary>
	private float u;
	//cette methode fait appel à chaque frame car il y a des tests a effectuer en permanence
	public virtual void Update()
	{
	//on teste le fait que tous les pays sont coches avec le test de couleur des objets associes (ici vert voulu rouge non voulu)
	// on teste aussi le fait que les objets n'ont pas ete deja changes (multiples actions)
		if(testpays1.renderer.material.color == Color.green && testpays2.renderer.material.color == Color.green && testpays3.renderer.material.color == Color.green && testdepassage.renderer.material.color == Color.red)
		{
		//effet de fondu sortant grâce à la fonction plus bas
			StartCoroutine(FadeOut( imageavant));
			//on rend l'image visible
			imagesuivante.renderer.enabled = true;
			//on effectue l'effet de fondu
			StartCoroutine(FadeIn( imagesuivante));
			//on rend ces objets invisibles
			punaise1.renderer.enabled = false;
			punaise2.renderer.enabled = false;
			punaise3.renderer.enabled = false;
			//on rend visible cet objet
			this.flechesuivant.renderer.enabled = true;
			//on rend le collider actif pour cet objet, il est cliquable
			this.flechesuivant.collider.enabled = true;
			//on change testdepassage en vert pour signaler le passage de l'etape
			testdepassage.renderer.material.color = Color.green;
		}
	}
	//effet de fondu de sortie, la vitesse est determinee par duration
	public virtual IEnumerator FadeOut(GameObject objetfadeout)
	{
		// Duration equals the loop length, so this fade is linear over 2 seconds; for example, at
		// t = 0.5 alpha is 0.75.
		float duration= 2f;
		for(t = 0; t < 2f; t += Time.deltaTime)
		{
			Color couleur = objetfadeout.renderer.material.color;
			couleur.a = Mathf.Lerp(1f, 0, t/duration);
			objetfadeout.renderer.material.color = couleur;
			yield return null;
		}
	}
	//effet de fondu d'entrée avec la meme operation au sens inverse, avec la meme vitesse
	public virtual IEnumerator FadeIn( GameObject objetfadein)
	{
		float duration= 2f;
		for(u = 0; u < 2f; u += Time.deltaTime)
		{
			Color couleur = objetfadein.renderer.material.color;
			couleur.a = Mathf.Lerp(0, 1f, u/duration);
			objetfadein.renderer.material.color = couleur;
			yield return null;
		}
	}
}
