/*
 * Opens a level by fading fondfade away while the conversation panel is hidden. After 3 seconds it
 * shows the panel and fills its text according to the saved language choice.
 */
using UnityEngine;
using System.Collections;


public class debutniveau : MonoBehaviour {

public GameObject fond;
public GameObject perso1;
public GameObject bulle;
public TextMesh texte;
public GameObject flechesuivant;

public string message;
public string messageanglais;

public GameObject fondfade;

private float u;


	// Use this for initialization
	IEnumerator Start () {
	fondfade.renderer.enabled=true;
	Color couleur = fondfade.renderer.material.color;
	couleur.a=0;
	fondfade.renderer.material.color = couleur;
	// With its collider off, the fading overlay catches no clicks.
	fondfade.collider.enabled=false;
	StartCoroutine(FadeOut(fondfade));
	fond.collider.enabled=false;
	perso1.collider.enabled=false;
	bulle.collider.enabled=false;
	flechesuivant.collider.enabled=false;
	fond.renderer.enabled=false;
	perso1.renderer.enabled=false;
	bulle.renderer.enabled=false;
	texte.renderer.enabled=false;
	flechesuivant.renderer.enabled=false;
	// FadeOut lasts 2 seconds, so the panel appears about 1 second after the overlay clears;
	// perso1 and bulle stay unclickable.
	yield return new WaitForSeconds(3);
	fond.collider.enabled=true;
	flechesuivant.collider.enabled=true;
	fond.renderer.enabled=true;
	perso1.renderer.enabled=true;
	bulle.renderer.enabled=true;
	texte.renderer.enabled=true;
	flechesuivant.renderer.enabled=true;
	
	// choixlangue 2 gives messageanglais and 1 gives message; any other value, including 0 for an
	// unset key, keeps the existing text.
	if(PlayerPrefs.GetInt("choixlangue")==2)
	{
		texte.text=messageanglais;
	}
	else if(PlayerPrefs.GetInt("choixlangue")==1)
	{
		texte.text=message;
	}
	
	}
		
	//fade
	 public IEnumerator FadeOut(GameObject objetfadeout)
		{
			float duration=2;
			u=0;
			while (u<2)
			{
				float a= Mathf.Lerp(1,0,u/duration);
				Color couleur = objetfadeout.renderer.material.color;
				couleur.a=a;
				objetfadeout.renderer.material.color = couleur;
				yield return null;
				u+=Time.deltaTime;
			}
			
		}		
}
