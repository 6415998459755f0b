/*
 * Shows a single text in a short scene, then moves to the next level. Start makes the fade plane
 * visible but transparent and hides the date text. After 1 second it fades the text in over 2
 * seconds and waits 8 seconds in total. It then sets the loading flag, saves the current and
 * highest level in PlayerPrefs, and loads the next scene.
 */
using UnityEngine;
using System.Collections;


public class scriptasuivre : MonoBehaviour {

public GameObject fondnoirfade;
public TextMesh textedate;
public string levelsuivant="jeu";
public GameObject emptycamera;
private float myTextureWidth=512;
private float myTextureHeight=512;
public Texture texturechargement;
public float numeroniveau;
private int testchargement;
private float postioncamerainitialez;
private float t;
private float u;
private float v;
private float w;

	IEnumerator Start () {
		// Any value other than 1 stops OnGUI from drawing the loading texture before the scene
		// change.
		testchargement=2;
		fondnoirfade.renderer.enabled=true;
		Color alpha=fondnoirfade.renderer.material.color;
		alpha.a=0;
		fondnoirfade.renderer.material.color=alpha;

		Color alpha2=textedate.renderer.material.color;
		alpha2.a=0;
		textedate.renderer.material.color=alpha2;

		yield return new WaitForSeconds(1);
		StartCoroutine(FadeInText(textedate));
		// The text is fully shown by about 3 seconds and stays on screen until the load at about 9
		// seconds.
		yield return new WaitForSeconds(8);

		testchargement=1;
		PlayerPrefs.SetFloat("niveauencours", numeroniveau);
		// Raises niveauglobal only when the stored value is lower, so replaying an earlier level
		// never lowers it.
		if(PlayerPrefs.GetFloat("niveauglobal") <numeroniveau)PlayerPrefs.SetFloat("niveauglobal", numeroniveau);
		Application.LoadLevel(levelsuivant);


	}
	
	void Update () {
		
	}
	

	/// <summary>
	/// Moves the object's z from postioncamerainitialez to that value plus 5 over 8 seconds, for
	/// example 1.25 units along at t=2.
	/// </summary>
	IEnumerator Fadecamera(GameObject fadecamera){
		var duration = 8.0f;
		t=0.0f;
		while(t<8.0f){
			float a= Mathf.Lerp(postioncamerainitialez, postioncamerainitialez+5, t / duration);
			Vector3 camerpos=fadecamera.transform.position;
			camerpos.z=a;
			fadecamera.transform.position=camerpos;
			yield return null;
			t += Time.deltaTime;
		}
	}
	
	/// <summary>
	/// Raises the object's alpha from 0 to 1 over 2 seconds, using the shared timer u.
	/// </summary>
	IEnumerator FadeIn(GameObject objetfadein){
		var duration = 2.0f;
		u=0.0f;
		while(u<2.0f){
			float a= Mathf.Lerp(0, 1.0f, u / duration);
			Color alpha=objetfadein.renderer.material.color;
			alpha.a=a;
			objetfadein.renderer.material.color=alpha;
			yield return null;
			u += Time.deltaTime;
		}
	}
	
	IEnumerator FadeInText(TextMesh textefadein){
		var duration = 2.0f;
		v=0.0f;
		while(v<2.0f){
			float a= Mathf.Lerp(0, 1.0f, v / duration);
			Color alpha=textefadein.renderer.material.color;
			alpha.a=a;
			textefadein.renderer.material.color=alpha;
			yield return null;
			v += Time.deltaTime;
		}
	}
	
	/// <summary>
	/// Works the same as FadeInText but on timer w, so two text fades can overlap without resetting
	/// each other.
	/// </summary>
	IEnumerator FadeInText2(TextMesh textefadein){
		var duration = 2.0f;
		w=0.0f;
		while(w<2.0f){
			float a= Mathf.Lerp(0, 1.0f, w / duration);
			Color alpha=textefadein.renderer.material.color;
			alpha.a=a;
			textefadein.renderer.material.color=alpha;
			yield return null;
			w += Time.deltaTime;
		}
	}
	
	
	
	/// <summary>
	/// Draws the 512x512 loading texture centred once the loading flag is 1.
	/// </summary>
	void OnGUI(){
		if(testchargement==1){
			GUI.DrawTexture(new Rect((Screen.width - myTextureWidth)/2,
				(Screen.height - myTextureHeight)/2,
				myTextureWidth,myTextureHeight), texturechargement);}
		
	}
}
