/*
 * Plays a timed slideshow of seven images as a coroutine. Each step shows and animates the next
 * image and fades the previous one out over two seconds, while an arrow and a front layer are
 * switched on and off midway. After the last image a backdrop fades in, OnGUI draws a loading
 * texture, level progress is saved to PlayerPrefs and the next scene loads.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class IntroSequence : MonoBehaviour {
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
	
	public Texture texturechargement;
	
	public string levelsuivant;
	
	public float numeroniveau;
	
	private float myTextureWidth;
	
	private float myTextureHeight;
	
	private int testchargement;
	
	private float u;
	
	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine. Each wait uses the matching tempsimage
	/// field, 4 seconds by default from the constructor, so image n is the newest one shown for
	/// tempsimagen seconds.
	/// </summary>
	public virtual IEnumerator Start() {
		fondfade.renderer.enabled = true;
		StartCoroutine_Auto(FadeOut(fondfade));
		audio.PlayOneShot(sonvideo);
		image1.animation.Play("animimage1");
		// Any value but 1 keeps OnGUI from drawing the loading texture while the slideshow runs.
		testchargement = 2;
		yield return new WaitForSeconds(tempsimage1);
		image2.renderer.enabled = true;
		StartCoroutine_Auto(FadeOut(image1));
		image2.animation.Play("animimage1");
		yield return new WaitForSeconds(tempsimage2);
		// Each previous image is disabled one step later, after its two-second fade has had time
		// to finish, provided the waits are at least two seconds.
		image1.renderer.enabled = false;
		image3.renderer.enabled = true;
		StartCoroutine_Auto(FadeOut(image2));
		image3.animation.Play("animimage1");
		front.renderer.enabled = false;
		yield return new WaitForSeconds(tempsimage3);
		image2.renderer.enabled = false;
		fleche.renderer.enabled = false;
		image4.animation.Play("animimage1");
		image4.renderer.enabled = true;
		StartCoroutine_Auto(FadeOut(image3));
		yield return new WaitForSeconds(tempsimage4);
		image3.renderer.enabled = false;
		image5.renderer.enabled = true;
		image5.animation.Play("animimage1");
		fleche.renderer.enabled = true;
		front.renderer.enabled = true;
		animatorfleche.SetInteger("passagefleche", 1);
		StartCoroutine_Auto(FadeOut(image4));
		yield return new WaitForSeconds(tempsimage5);
		image4.renderer.enabled = false;
		image6.renderer.enabled = true;
		image6.animation.Play("animimage1");
		StartCoroutine_Auto(FadeOut(fleche));
		front.renderer.enabled = false;
		StartCoroutine_Auto(FadeOut(image5));
		yield return new WaitForSeconds(tempsimage6);
		image5.renderer.enabled = false;
		image7.renderer.enabled = true;
		image7.animation.Play("animimage1");
		StartCoroutine_Auto(FadeOut(image6));
		yield return new WaitForSeconds(tempsimage7);
		image6.renderer.enabled = false;
		StartCoroutine_Auto(FadeIn(fondfade));
		// This two-second wait covers the FadeIn loop, which also runs for two seconds.
		yield return new WaitForSeconds(2f);
		testchargement = 1;
		PlayerPrefs.SetFloat("niveauencours", numeroniveau);
		// niveauglobal only ever rises: with 3 stored and numeroniveau 2 it stays 3. An unset key
		// reads 0, so the first run stores numeroniveau.
		if (PlayerPrefs.GetFloat("niveauglobal") < numeroniveau) PlayerPrefs.SetFloat("niveauglobal", numeroniveau);
		Application.LoadLevel(levelsuivant);
	}
	
	public virtual void Update() {
	}
	
	public virtual void OnGUI() {
		// Centres the texture: on a 1024 by 768 screen, the 512 by 512 texture is drawn at 256,
		// 128.
		if (testchargement == 1) GUI.DrawTexture(new Rect((Screen.width - myTextureWidth) / 2, (Screen.height - myTextureHeight) / 2, myTextureWidth, myTextureHeight), texturechargement);
	}
	
	/// <summary>
	/// Each fade keeps its own t, so two fades started together each take their 2 seconds.
	/// </summary>
	public virtual IEnumerator FadeOut(GameObject objetfadeout) {
		float duration = 2f;
		float t = 0;
		while (t < 2f) {
			float alpha = Mathf.Lerp(1.0f, 0f, t / duration);
			Color color = objetfadeout.renderer.material.color;
			color.a = alpha;
			objetfadeout.renderer.material.color = color;
			yield return null;
			t += Time.deltaTime;
		}
	}
	
	public virtual IEnumerator FadeIn(GameObject objetfadein) {
		float duration = 1f;
		u = 0;
		// u is a field, so a second FadeIn would reset this one's progress. Lerp clamps u /
		// duration at 1, so alpha reaches full after one second and holds there for the second
		// second.
		while (u < 2f) {
			float alpha = Mathf.Lerp(0f, 1.0f, u / duration);
			Color color = objetfadein.renderer.material.color;
			color.a = alpha;
			objetfadein.renderer.material.color = color;
			yield return null;
			u += Time.deltaTime;
		}
	}
	
	public virtual void Main() {
	}
	
	public IntroSequence() {
		tempsimage1 = 4f;
		tempsimage2 = 4f;
		tempsimage3 = 4f;
		tempsimage4 = 4f;
		tempsimage5 = 4f;
		tempsimage6 = 4f;
		tempsimage7 = 4f;
		levelsuivant = "niveau1.0-intro";
		myTextureWidth = 512;
		myTextureHeight = 512;
	}
	
}
