/*
 * Moves a clicked cutscene panel on to the next one. It disables the current panel's collider and
 * waits 1 s, then hides the current panel, bubble and text and shows the next panel and bubble.
 * Finally it types the new text in the language chosen by "choixlangue".
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class suitecutscenetrad : MonoBehaviour
{
	public string message;
	public string messageanglais;
	public float pause;
	public GameObject planactuel;
	public GameObject plansuivant;
	public TextMesh texte;
	public TextMesh texteactuel;
	public GameObject bulleactuelle;
	public GameObject bullesuivante;
	
	public suitecutscenetrad ()
	{
		pause = 0.05f;
	}

	public IEnumerator OnMouseDown ()
	{
		planactuel.collider.enabled = false;
		yield return new WaitForSeconds(1f);
		texte.renderer.enabled = true;
		bulleactuelle.renderer.enabled = false;
		texteactuel.renderer.enabled = false;
		planactuel.renderer.enabled = false;
		plansuivant.renderer.enabled = true;
		bullesuivante.renderer.enabled = true;
		// Turning on the next panel's collider hands the following click to whatever script that
		// panel carries.
		plansuivant.collider.enabled = true;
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
		// With pause 0.05, a 60-character line finishes about 3 s after it starts. An empty
		// message types nothing.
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
	
	public void Main ()
	{
	}
}
