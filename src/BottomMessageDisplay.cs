/*
 * Shows a timed message on a shared TextMesh when this object is clicked, but only while the
 * before marker is green and the after marker is red. The click starts a coroutine that picks the
 * text from the stored language setting, waits, then hides the text again.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using System.Collections;
using System;

[System.Serializable]
public class BottomMessageDisplay : MonoBehaviour
{
	public TextMesh textebas;
	public string message;
	public string messageanglais;
	public GameObject conditionavant;
	public GameObject conditionapres;
	public float tempsaffichage;
	public BottomMessageDisplay()
	{
		this.tempsaffichage = 3f;
	}

	public void OnMouseDown()
	{
		if (this.conditionavant.renderer.material.color == Color.green && this.conditionapres.renderer.material.color == Color.red)
		{
			this.StartCoroutine_Auto(this.affichagemessagebas(this.tempsaffichage, this.message));
		}
	}

	public IEnumerator affichagemessagebas(object tempsaffichage, object message)
	{
		this.textebas.renderer.enabled = true;
		// A choixlangue of 2 selects the English text and 1 selects the passed-in message. Any
		// other value leaves whatever text the TextMesh already had.
		if (PlayerPrefs.GetInt("choixlangue") == 2)
		{
			this.textebas.text = this.messageanglais;
		}
		else if (PlayerPrefs.GetInt("choixlangue") == 1)
		{
			this.textebas.text = (string)RuntimeServices.Coerce(message, typeof(string));
		}
		yield return new WaitForSeconds(RuntimeServices.UnboxSingle(tempsaffichage));
		this.textebas.renderer.enabled = false;
	}

	public void Main()
	{
	}
}
