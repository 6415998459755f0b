/*
 * Advances a clicked cutscene panel to the next one after a 1 s delay. It hides the current panel,
 * bubble and text, shows the next panel and bubble, and then types the new bubble text letter by
 * letter in the language set by "choixlangue". Because OnMouseDown is a coroutine, the swap
 * happens only after the wait.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class suitebullecutscene : MonoBehaviour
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
	
	public suitebullecutscene ()
	{
		pause = 0.05f;
	}

	public IEnumerator OnMouseDown ()
	{
		// The current collider is disabled at once and the next one enabled after the swap, so
		// each click advances by exactly one panel.
		planactuel.collider.enabled = false;
		yield return new WaitForSeconds(1f);
		// texte is cleared below, so the newly shown text object starts empty. TypeLetters2 types
		// messageanglais for value 2, and TypeLetters types message for value 1.
		texte.renderer.enabled = true;
		bulleactuelle.renderer.enabled = false;
		texteactuel.renderer.enabled = false;
		planactuel.renderer.enabled = false;
		plansuivant.renderer.enabled = true;
		bullesuivante.renderer.enabled = true;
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
