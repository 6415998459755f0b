/*
 * Starts a scene by fading the fondfade cover away over 2 s while typing a message into texte, one
 * character every pause seconds. Start clears the text and picks TypeLetters or TypeLetters2 from
 * the "choixlangue" preference: 1 gives message, 2 gives messageanglais, and any other value types
 * nothing. The typing runs alongside the fade.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class debutcutscene : MonoBehaviour
{
	public string message;
	public string messageanglais;
	private float u;
	public float pause;
	public GameObject fondfade;
	public GameObject plan1;
	public TextMesh texte;
	
	public debutcutscene ()
	{
		// At 0.01 s per character, a 200-character message takes about 2 s, close to the fade's
		// length.
		pause = 0.01f;
	}

	public void Start ()
	{
		fondfade.renderer.enabled = true;
		StartCoroutine(FadeOut(fondfade));
		texte.text = string.Empty;
		if (PlayerPrefs.GetInt("choixlangue") == 2) {
			StartCoroutine(TypeLetters2());
		} else {
			if (PlayerPrefs.GetInt("choixlangue") == 1) {
				StartCoroutine(TypeLetters());
			}
		}
	}

	public IEnumerator TypeLetters ()
	{
		int i = 0;
		char[] letters = message.ToCharArray();
		int len = letters.Length;
		while (i<len) {
			texte.text = RuntimeServices.op_Addition(texte.text, letters[i]);
			yield return new WaitForSeconds(pause);
			i++;
		}
	}
	
	public IEnumerator TypeLetters2 ()
	{
		int i = 0;
		char[] letters = messageanglais.ToCharArray();
		int len = letters.Length;
		while (i<len) {
			texte.text = RuntimeServices.op_Addition(texte.text, letters[i]);
			yield return new WaitForSeconds(pause);
			i++;
		}
	}
	
	public IEnumerator FadeOut (GameObject objetfadeout)
	{
		float duration = 2f;
		// u is a field, reset here each time FadeOut starts.
		this.u = 0;
		while (this.u<2f) {
			float alpha = Mathf.Lerp(1f, 0f, this.u/duration);
			Color couleur = objetfadeout.renderer.material.color;
			couleur.a = alpha;
			objetfadeout.renderer.material.color = couleur;
			yield return null;
			this.u += Time.deltaTime;
		}
	}
	
	public void Main ()
	{
	}
}
