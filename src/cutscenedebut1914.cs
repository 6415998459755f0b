/*
 * Plays a timed intro of seven images and then loads the next scene. Start runs as one coroutine:
 * it fades fondfade away and plays a sound. At each step it shows the following image with its
 * "animimage1" animation while FadeOut lowers the previous image's alpha over 2 s, and the faded
 * image is hidden one step later. After the last image, fondfade fades back in and the scene named
 * levelsuivant loads.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class cutscenedebut1914 : MonoBehaviour
{
	public GameObject fondfade;
	public Animator animatorfleche;
	public GameObject image1;
	public GameObject front;
	public GameObject fleche;
	public float tempsimage1;
	public GameObject image2;
	public float tempsimage2;
	public GameObject image3;
	public float tempsimage3;
	public GameObject image4;
	public float tempsimage4;
	public GameObject image5;
	public float tempsimage5;
	public GameObject image6;
	public float tempsimage6;
	public GameObject image7;
	public float tempsimage7;
	public AudioClip sonvideo;
	private float u;
	public string levelsuivant;
	
	/// <summary>
	/// These are defaults for the inspector fields. With seven 4 s steps and the final 2 s wait,
	/// the next scene loads about 30 s after Start.
	/// </summary>
	public cutscenedebut1914 ()
	{
		tempsimage1 = 4f;
		tempsimage2 = 4f;
		tempsimage3 = 4f;
		tempsimage4 = 4f;
		tempsimage5 = 4f;
		tempsimage6 = 4f;
		tempsimage7 = 4f;
		levelsuivant = "niveau1.0-intro";
	}

	public IEnumerator Start ()
	{
		fondfade.renderer.enabled = true;
		StartCoroutine(FadeOut(fondfade));
		// Needs an AudioSource on this object.
		this.audio.PlayOneShot(sonvideo);
		image1.animation.Play("animimage1");
		yield return new WaitForSeconds(tempsimage1);
		image2.renderer.enabled = true;
		fleche.renderer.enabled = true;
		front.renderer.enabled = true;
		StartCoroutine(FadeOut(image1));
		image2.animation.Play("animimage1");
		animatorfleche.SetInteger("passagefleche", 1);
		yield return new WaitForSeconds(tempsimage2);
		// image1 is hidden only now, when its 2 s fade has ended, as long as tempsimage2 is at
		// least 2 s. The fade loop's last alpha stays just above 0, so switching the renderer off
		// removes what is left.
		image1.renderer.enabled = false;
		image3.renderer.enabled = true;
		StartCoroutine(FadeOut(image2));
		StartCoroutine(FadeOut(fleche));
		image3.animation.Play("animimage1");
		front.renderer.enabled = false;
		yield return new WaitForSeconds(tempsimage3);
		image2.renderer.enabled = false;
		fleche.renderer.enabled = false;
		image4.animation.Play("animimage1");
		image4.renderer.enabled = true;
		StartCoroutine(FadeOut(image3));
		yield return new WaitForSeconds(tempsimage4);
		image3.renderer.enabled = false;
		image5.renderer.enabled = true;
		image5.animation.Play("animimage1");
		StartCoroutine(FadeOut(image4));
		yield return new WaitForSeconds(tempsimage5);
		image4.renderer.enabled = false;
		image6.renderer.enabled = true;
		image6.animation.Play("animimage1");
		StartCoroutine(FadeOut(image5));
		yield return new WaitForSeconds(tempsimage6);
		image5.renderer.enabled = false;
		image7.renderer.enabled = true;
		image7.animation.Play("animimage1");
		StartCoroutine(FadeOut(image6));
		yield return new WaitForSeconds(tempsimage7);
		image6.renderer.enabled = false;
		StartCoroutine(FadeIn(fondfade));
		yield return new WaitForSeconds(2);
		Application.LoadLevel(levelsuivant);
	}

	public void Update ()
	{
	}
	
	public IEnumerator FadeOut (GameObject objetfadeout)
	{
		float duration = 2f;
		float t = 0;
		while (t<2f) {
			float alpha = Mathf.Lerp(1f, 0f, t/duration);
			Color couleur = objetfadeout.renderer.material.color;
			couleur.a = alpha;
			objetfadeout.renderer.material.color = couleur;
			yield return null;
			t += Time.deltaTime;
		}
	}
	
	public IEnumerator FadeIn (GameObject objetfadein)
	{
		float duration = 1f;
		this.u = 0;
		while (this.u<2f) {
			// Mathf.Lerp clamps its third argument to 0..1, so alpha reaches 1 after 1 s and holds
			// there until u passes 2.
			float alpha = Mathf.Lerp(0f, 1f, this.u/duration);
			Color couleur = objetfadein.renderer.material.color;
			couleur.a = alpha;
			objetfadein.renderer.material.color = couleur;
			yield return null;
			this.u += Time.deltaTime;
		}
	}
	
	public void Main ()
	{
	}
}
