/*
 * On a click, when conditionavant's material is green and conditionapres's is red, this reveals a
 * close-up, a backdrop and a speech bubble, swaps persopositionachanger's texture, and types a
 * message into the bubble letter by letter. The stored "choixlangue" preference picks which of the
 * two typing coroutines runs.
 */
using System;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class affichagesousconditionversion2 : MonoBehaviour
{
	public GameObject conditionavant;
	public GameObject conditionapres;
	public GameObject persopositionachanger;
	public Texture textureperso;
	public GameObject imagegrosplan;
	public GameObject bulle;
	public TextMesh texte;
	public GameObject fondcollider;
	public string message;
	public string messageanglais;
	public float pause;
	
	public affichagesousconditionversion2 ()
	{
		pause = 0.05f;
	}

	public void Start ()
	{
	}
	
	public void OnMouseDown ()
	{
		if (conditionavant.renderer.material.color == Color.green && conditionapres.renderer.material.color == Color.red) {
			fondcollider.collider.enabled = true;
			persopositionachanger.renderer.material.mainTexture = textureperso;
			imagegrosplan.renderer.enabled = true;
			imagegrosplan.collider.enabled = true;
			fondcollider.renderer.enabled = true;
			texte.renderer.enabled = true;
			// The text is cleared so the coroutine builds it up from empty. If "choixlangue" is
			// neither 1 nor 2, no coroutine starts and the bubble stays blank.
			texte.text = string.Empty;
			bulle.renderer.enabled = true;
			if (PlayerPrefs.GetInt("choixlangue") == 2) {
				StartCoroutine(TypeLetters2());
			} else {
				if (PlayerPrefs.GetInt("choixlangue") == 1) {
					StartCoroutine(TypeLetters());
				}
			}
		}
	}

	public IEnumerator TypeLetters ()
	{
		int i = 0;
		char[] letters = message.ToCharArray();
		int len = letters.Length;
		while (i<len) {
			// Appends one character per step, so with pause 0.05 a 40-character message takes
			// about 2 s to appear.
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
