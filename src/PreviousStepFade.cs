using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Moves to the next step: fades the new image in, hides the previous step's objects and marks
/// testpassage green.
/// </summary>
[Serializable]
public class PreviousStepFade : MonoBehaviour
{
	//le script permet de faire apparaitre une image et de faire disparaitre les objets de l'etape precedente lorsqu'on clique sur l'objet
	
	// on cree tous les objets necessaires publics afin de pouvoir les rentrer depuis Unity
	public GameObject image;
	public GameObject bulleavant;
	public TextMesh texteavant;
	public GameObject flecheavant;
	public GameObject imageavant;
	public GameObject image2avant;
	//on cree un objet testpassage qui devient vert lorsque l'etape est passee
	public GameObject testpassage;
	//on cree une variable pour l'effet de fondu entrant
	private float u;
	
	//on utilise la fonction onmousedown car nous souhaitons que l'evenement arrive si on clique sur l'objet
	public virtual void OnMouseDown()
	{
		//on rend l'image visible
		image.renderer.enabled = true;
		//on active l'effet de fondu
		StartCoroutine(FadeIn( image));
		//on active l'effet de fondu sur 2 images
		StartCoroutine(FadeOut( imageavant));
		// These fades rarely show, because the renderers of both images are disabled in the same
		// frame just below.
		StartCoroutine(FadeOut( image2avant));
		//on rend ces objets invisibles et non cliquables
		imageavant.renderer.enabled = false;
		imageavant.collider.enabled = false;
		image2avant.renderer.enabled = false;
		image2avant.collider.enabled = false;
		texteavant.renderer.enabled = false;
		bulleavant.renderer.enabled = false;
		flecheavant.renderer.enabled = false;
		flecheavant.collider.enabled = false;
		//on change testpassage en vert pour signaler le passage de l'etape
		testpassage.renderer.material.color = Color.green;
	}
	//effet de fondu sortant
	public virtual IEnumerator FadeOut(GameObject objetfadeout)
	{
		float duration = 1f;
		// Alpha hits its target at 1 second; the loop keeps writing the clamped value until 2
		// seconds.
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
