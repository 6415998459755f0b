using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Plays twelve subtitles in a fixed order on the same TextMesh, each replacing the previous one.
/// </summary>
[Serializable]
public class tradcutscene : MonoBehaviour
{
	//ce script permet de voir tous les soustitres dans la langue souhaitee
	
	public TextMesh textesoustitre;
	/// <summary>
	/// An empty subtitle string still overwrites the text, so it blanks the line for its slot
	/// rather than being skipped.
	/// </summary>
	public string soustitre1;
	/// <summary>
	/// Each delay counts from the previous subtitle, not from scene start; with every delay left at
	/// 2, subtitle 12 appears after 24 seconds.
	/// </summary>
	public float temps1= 2f;
	public string soustitre2;
	public float temps2= 2f;
	public string soustitre3;
	public float temps3= 2f;
	public string soustitre4;
	public float temps4= 2f;
	public string soustitre5;
	public float temps5= 2f;
	public string soustitre6;
	public float temps6= 2f;
	public string soustitre7;
	public float temps7= 2f;
	public string soustitre8;
	public float temps8= 2f;
	public string soustitre9;
	public float temps9= 2f;
	public string soustitre10;
	public float temps10= 2f;
	public string soustitre11;
	public float temps11= 2f;
	public string soustitre12;
	public float temps12= 2f;
	


	//on utilise la fonction Start car nous souhaitons que ceci se passe au debut de la scene
	IEnumerator Start ()
	{
		//on attend le temps 1
		yield return new WaitForSeconds(temps1);
		//on entre le premier soustitre
		textesoustitre.text=soustitre1;
		//on attend le temps 2
		yield return new WaitForSeconds(temps2);
		//on entre le second soustitre
		textesoustitre.text=soustitre2;
		//on attend le temps 3
		yield return new WaitForSeconds(temps3);
		//on entre le troisieme soustitre
		textesoustitre.text=soustitre3;
		//on attend le temps 4
		yield return new WaitForSeconds(temps4);
		//on entre le quatrieme soustitre
		textesoustitre.text=soustitre4;
		//on attend le temps 5
		yield return new WaitForSeconds(temps5);
		//on entre le cinquieme soustitre
		textesoustitre.text=soustitre5;
		//on attend le temps 6
		yield return new WaitForSeconds(temps6);
		//on entre le sixieme soustitre
		textesoustitre.text=soustitre6;
		//on attend le temps 7
		yield return new WaitForSeconds(temps7);
		//on entre le septieme soustitre
		textesoustitre.text=soustitre7;
		//on attend le temps 8
		yield return new WaitForSeconds(temps8);
		//on entre le huitieme soustitre
		textesoustitre.text=soustitre8;
		//on attend le temps 9
		yield return new WaitForSeconds(temps9);
		//on entre le neuvieme soustitre
		textesoustitre.text=soustitre9;
		//on attend le temps 10
		yield return new WaitForSeconds(temps10);
		//on entre le dixieme soustitre
		textesoustitre.text=soustitre10;
		//on attend le temps 11
		yield return new WaitForSeconds(temps11);
		//on entre le onzieme soustitre
		textesoustitre.text=soustitre11;
		//on attend le temps 12
		yield return new WaitForSeconds(temps12);
		//on entre le douzieme soustitre
		textesoustitre.text=soustitre12;
	}
	//on gere les overrides avec le keyword virtual
	public virtual void Update()
	{
	}
}
