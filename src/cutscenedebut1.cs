/*
 * Plays an opening slideshow of eleven images with a sound, then loads levelsuivant. Start is a
 * coroutine that, at each step, shows the next image behind the current one, fades the current one
 * out with FadeOut, and waits that step's tempsimage time. The image faded in the previous step is
 * then turned off. At the end fondfade fades back in to cover the screen before the level change.
 * With the default times, the level loads 48 seconds after start.
 */
using UnityEngine;
using System.Collections;

public class cutscenedebut1 : MonoBehaviour {
	
public GameObject fondfade;
public GameObject image1;
public float tempsimage1=4;

public GameObject image2;
public float tempsimage2=4;

public GameObject image3;
public float tempsimage3=4;

public GameObject image4;
public float tempsimage4=4;

public GameObject image5;
public float tempsimage5=4;

public GameObject image6;
public float tempsimage6=4;

public GameObject image7;
public float tempsimage7=4;

public GameObject image8;
public float tempsimage8=4;

public GameObject image9;
public float tempsimage9=4;

public GameObject image10;
public float tempsimage10=4;

public GameObject image11;
public float tempsimage11=6;

public AudioClip sonvideo;

public string levelsuivant = "niveau1.0-intro";

//fade
private float t;
private float u;

	// Use this for initialization
	IEnumerator Start () {
	fondfade.renderer.enabled=true;
	// FadeOut takes fondfade's alpha from 1 down to 0 over 2 seconds, uncovering image1 beneath
	// it.
	StartCoroutine(FadeOut(fondfade));
		
	audio.PlayOneShot(sonvideo);
		yield return new WaitForSeconds(tempsimage1);
	image2.renderer.enabled=true;
	StartCoroutine(FadeOut(image1));
		yield return new WaitForSeconds(tempsimage2);
	// image1 has already faded to near zero alpha here, so turning its renderer off is not
	// visible.
	image1.renderer.enabled=false;
	image3.renderer.enabled=true;
	StartCoroutine(FadeOut(image2));
		yield return new WaitForSeconds(tempsimage3);
		image2.renderer.enabled=false;
	image4.renderer.enabled=true;
	StartCoroutine(FadeOut(image3));
		yield return new WaitForSeconds(tempsimage4);
		image3.renderer.enabled=false;
	image5.renderer.enabled=true;
	StartCoroutine(FadeOut(image4));
		yield return new WaitForSeconds(tempsimage5);
		image4.renderer.enabled=false;
	image6.renderer.enabled=true;
	StartCoroutine(FadeOut(image5));
		yield return new WaitForSeconds(tempsimage6);
		image5.renderer.enabled=false;
	image7.renderer.enabled=true;
	StartCoroutine(FadeOut(image6));
		yield return new WaitForSeconds(tempsimage7);
		image6.renderer.enabled=false;
	image8.renderer.enabled=true;
	StartCoroutine(FadeOut(image7));
		yield return new WaitForSeconds(tempsimage8);
		image7.renderer.enabled=false;
	image9.renderer.enabled=true;
	StartCoroutine(FadeOut(image8));
		yield return new WaitForSeconds(tempsimage9);
		image8.renderer.enabled=false;
	image10.renderer.enabled=true;
	StartCoroutine(FadeOut(image9));
		yield return new WaitForSeconds(tempsimage10);
		image9.renderer.enabled=false;
	// image11 is never faded out; fondfade covers it at the end.
	image11.renderer.enabled=true;
	StartCoroutine(FadeOut(image10));
		yield return new WaitForSeconds(tempsimage11);
		StartCoroutine(FadeIn(fondfade));
		yield return new WaitForSeconds(2);
		// Runs 2 seconds after the fade-in starts, once fondfade is opaque.
		Application.LoadLevel(levelsuivant);
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
		
	//fade
	 public IEnumerator FadeOut(GameObject objetfadeout)
		{
			float duration=2;
			// t is a field shared by every FadeOut run, so each call restarts it at 0.
			t=0;
			while (t<2)
			{
				// Example: at t=0.5, a = Lerp(1, 0, 0.25) = 0.75.
				float a= Mathf.Lerp(1,0,t/duration);
				Color couleur = objetfadeout.renderer.material.color;
				couleur.a=a;
				objetfadeout.renderer.material.color = couleur;
				yield return null;
				t+=Time.deltaTime;
			}
			
		}
		
		
		public IEnumerator FadeIn(GameObject objetfadein)
		{
			float duration=1;
			u=0;
			while (u<2)
			{
				// Lerp clamps u/duration to 1, so alpha reaches 1 after 1 second and holds there
				// until u reaches 2.
				float a= Mathf.Lerp(0,1,u/duration);
				Color couleur = objetfadein.renderer.material.color;
				couleur.a=a;
				objetfadein.renderer.material.color = couleur;
				yield return null;
				u+=Time.deltaTime;
			}
			
		}
					
}
