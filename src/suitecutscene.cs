/*
 * Advances a clicked cutscene panel to the next one behind the fondnoir cover. OnMouseDown fades
 * fondnoir in over 1 s, swaps panels, bubbles and text while the cover is up, and fades fondnoir
 * out over 1 s. Only then does it start typing the bubble text in the language set by
 * "choixlangue". FadeIn and FadeOut keep their timers in separate fields, t and u, so starting one
 * fade never resets the other's timer.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class suitecutscene : MonoBehaviour
{
	public string message;
	public string messageanglais;
	private float u;
	private float t;
	public float pause;
	public GameObject planactuel;
	public GameObject plansuivant;
	public TextMesh texte;
	public TextMesh texteactuel;
	public GameObject bulleactuelle;
	public GameObject bullesuivante;
	public GameObject fondnoir;
	
	public suitecutscene ()
	{
		pause = 0.05f;
	}

	public IEnumerator OnMouseDown ()
	{
		// The panel takes no second click while it changes.
		planactuel.collider.enabled = false;
		fondnoir.renderer.enabled = true;
		Color couleur = fondnoir.renderer.material.color;
		// Alpha is set to 0 in the same frame the renderer is enabled, so the fade-in starts from
		// transparent whatever alpha the material last had.
		couleur.a = 0f;
		fondnoir.renderer.material.color = couleur;
		StartCoroutine(FadeIn(fondnoir));
		yield return new WaitForSeconds(1f);
		texte.renderer.enabled = true;
		bulleactuelle.renderer.enabled = false;
		texteactuel.renderer.enabled = false;
		planactuel.renderer.enabled = false;
		plansuivant.renderer.enabled = true;
		bullesuivante.renderer.enabled = true;
		plansuivant.collider.enabled = true;
		texte.text = string.Empty;
		StartCoroutine(FadeOut(fondnoir));
		yield return new WaitForSeconds(1f);
		// FadeOut leaves alpha just above 0 on its last frame, so the cover is switched off once
		// the fade has run its second.
		fondnoir.renderer.enabled = false;
		// Typing begins about 2 s after the click, once the cover is gone.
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
		float duration = 1f;
		this.u = 0;
		while (this.u<1f) {
			float alpha = Mathf.Lerp(1f, 0f, this.u/duration);
			Color couleur = objetfadeout.renderer.material.color;
			couleur.a = alpha;
			objetfadeout.renderer.material.color = couleur;
			yield return null;
			this.u += Time.deltaTime;
		}
	}
	
	/// <summary>
	/// Alpha reaches 1 after 1 s, when the loop ends and the fade-out takes over.
	/// </summary>
	public IEnumerator FadeIn (GameObject objetfadein)
	{
		float duration = 1f;
		this.t = 0;
		while (this.t<1f) {
			float alpha = Mathf.Lerp(0f, 1f, this.t/duration);
			Color couleur = objetfadein.renderer.material.color;
			couleur.a = alpha;
			objetfadein.renderer.material.color = couleur;
			yield return null;
			this.t += Time.deltaTime;
		}
	}
	
	public void Main ()
	{
	}
}
