using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Moves the main camera to position2 hidden behind a fade to black and back.
/// </summary>
[Serializable]
public class changerpositioncamera : MonoBehaviour
{
	//permet de bouger la camera en fonction de la position d'un autre objet. change ainsi la view du point de vue camera du joueur
	
	
	
	
	//on declare un objet position2 public donc on pourra le rentrer depuis unity
	public GameObject position2;
	// on cree un objet fondnoir public afin de pouvoir le rentrer depuis Unity
	public GameObject fondnoir;
	// on cree des variables de type float pour l'effet de fondu
	private float t;
	/// <summary>
	/// Separate counters let the fade-out start while the earlier fade-in loop is still running its
	/// second second.
	/// </summary>
	private float u;
	//on instancie une position finale avec le type correspondant pour stocker la position finale que doit avoir l'objet. Elle varie avec la position de l'objeet position2.
	private Vector3 endposition;
	//fonction de demarrage du jeu afin de mettre l'objet fondnoir a l'état de base
	public virtual void Start()
	{
	//on rend l'objet visible avec son renderer
		fondnoir.renderer.enabled = true;
		//on le rend transparent pour le moment en changement son alpha dans sa couleur
		Color couleur = fondnoir.renderer.material.color;
		// Enabled but transparent, so it is ready to fade without a visible frame of black.
		couleur.a = 0;
		fondnoir.renderer.material.color = couleur;
	}
	//onmousedown() indique que tout ce qui est dans la fonction doit se passer lors du clique sur l'objet
	public virtual IEnumerator OnMouseDown()
	{
	//on determine la position attendue grace a la position de l'objet qui permet la transition
		endposition = position2.transform.position;
		//on rend l'objet fondnoir visible en fondu
		StartCoroutine(FadeIn( fondnoir));
		// Matches the 1 second duration, so the cover is opaque when the camera jumps; the fade-in
		// coroutine still writes alpha 1 until 2 seconds, which overlaps the fade-out.
		yield return new WaitForSeconds(1);
		//on change la position de la camera
		Camera.main.transform.position = endposition;
		//on rend l'objet fondnoir non visible en fondu
		StartCoroutine(FadeOut( fondnoir));
	}
	//effet de fondu de sortie
	public virtual IEnumerator FadeOut(GameObject objetfadeout)
	{
	//calcul du temps necessaire au fondu
		float duration= 1f;
		//ce calcul est responsable de la transition de l'effet de fondu à proprement parler (de 1 a 0 pour l'alpha). Pour changer speed, il faut changer l'intervalle de 2 dans la boucle de calcul
		for(t = 0; t < 2f; t += Time.deltaTime)
		{
		//on change l'alpha de l'objet pour l'effet de fondu
			Color couleur = objetfadeout.renderer.material.color;
			couleur.a = Mathf.Lerp(1f, 0, t/duration);
			objetfadeout.renderer.material.color = couleur;
			yield return null;
		}
	}
	//effet de fondu meme principe mais sens inverse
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
