/*
 * Plays an intro slideshow of seven images with a sound clip, after a background fade. Each step
 * shows the next image, starts its "animimage1" animation and fades out the previous one. That
 * previous image is disabled one step later, once its 2 s fade has finished at the default 4 s
 * spacing. Finally the background fades back in, a centred loading texture is drawn, progress is
 * saved to PlayerPrefs, and levelsuivant is loaded.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class LevelIntro : MonoBehaviour
{
	public GameObject fondfade;
	public GameObject image1;
	public float tempsimage1 = 4f;

	public GameObject image2;
	public float tempsimage2 = 4f;

	public GameObject image3;
	public float tempsimage3 = 4f;

	public GameObject image4;
	public float tempsimage4 = 4f;

	public GameObject image5;
	public float tempsimage5 = 4f;

	public GameObject image6;
	public float tempsimage6 = 4f;

	public GameObject image7;
	public float tempsimage7 = 4f;

	public AudioClip sonvideo;


	public float numeroniveau;
	
	// Texture to show while loading a level
	public Texture texturechargement;
	private float myTextureWidth = 512;
	private float myTextureHeight = 512;

	public string levelsuivant = "niveau1.0-intro";

	private float t;
	private float u;
	/// <summary>
	/// Loading-screen flag for OnGUI: the texture is drawn only when this is 1. Start sets it to 2
	/// first and to 1 only after the closing fade.
	/// </summary>
	private int testchargement;

	// Use this for initialization
	public IEnumerator Start () 
	{
		fondfade.renderer.enabled = true;
		StartCoroutine (FadeOut (fondfade));

		audio.PlayOneShot(sonvideo);

		testchargement = 2;
		
		image1.animation.Play("animimage1");
		yield return new WaitForSeconds(tempsimage1);
		image2.renderer.enabled = true;
		StartCoroutine (FadeOut (image1));
		image2.animation.Play("animimage1");

		yield return new WaitForSeconds(tempsimage2);
		image1.renderer.enabled = false;
		image3.renderer.enabled = true;
		StartCoroutine (FadeOut (image2));
		image3.animation.Play("animimage1");

		yield return new WaitForSeconds(tempsimage3);
		image2.renderer.enabled = false;
		image4.animation.Play("animimage1");
		image4.renderer.enabled = true;
		StartCoroutine (FadeOut (image3));

		yield return new WaitForSeconds(tempsimage4);
		image3.renderer.enabled = false;
		image5.renderer.enabled = true;
		image5.animation.Play("animimage1");
		StartCoroutine (FadeOut (image4));

		yield return new WaitForSeconds(tempsimage5);
		image4.renderer.enabled = false;
		image6.renderer.enabled = true;
		image6.animation.Play("animimage1");
		StartCoroutine (FadeOut (image5));
		
		yield return new WaitForSeconds(tempsimage6);
		image5.renderer.enabled = false;
		image7.renderer.enabled = true;
		image7.animation.Play("animimage1");
		StartCoroutine (FadeOut (image6));
		
		yield return new WaitForSeconds(tempsimage7);
		image6.renderer.enabled = false;

		StartCoroutine (FadeIn (fondfade));
		
		// Waits for FadeIn to reach full opacity before the loading texture is shown and the level
		// switch blocks the frame.
		yield return new WaitForSeconds(2);

		testchargement = 1;

		PlayerPrefs.SetFloat("niveauencours",numeroniveau);

		// niveauglobal is only ever raised: it keeps the highest level number reached, while
		// niveauencours always takes the current level.
		if(PlayerPrefs.GetFloat("niveauglobal") <numeroniveau)
		
		PlayerPrefs.SetFloat("niveauglobal",numeroniveau);

		Application.LoadLevel(levelsuivant);
	}

	// Update is called once per frame
	public void Update () 
	{
	}

	public void OnGUI()
	{
		if(testchargement == 1)
		{
			// Centres the texture on screen. On a 1920×1080 screen the rect is (704, 284, 512,
			// 512).
			GUI.DrawTexture (new Rect ((Screen.width - myTextureWidth) / 2,(Screen.height - myTextureHeight) / 2,myTextureWidth, myTextureHeight),texturechargement);
		}
	}
	
	public IEnumerator FadeOut (GameObject objetfadeout) 
	{
		// With duration 2 and the loop also ending at 2 s, alpha falls linearly across the whole
		// loop: it is 0.5 at t = 1.
		float duration = 2.0f;
		t = 0;

		while (t < 2.0f) 
		{
			float a = Mathf.Lerp (1.0f , 0 , t/duration);

			Color color = objetfadeout.renderer.material.color;
		
			color.a = a;

			objetfadeout.renderer.material.color = color;       
		
			yield return null;
			
			t += Time.deltaTime;
		}	
	}

	public IEnumerator FadeIn (GameObject objetfadein) 
	{
		// Alpha reaches 1 after one second and stays there, because Lerp clamps, until u reaches
		// 2. The separate field u lets a FadeIn run alongside a FadeOut without sharing a timer.
		float duration = 1.0f;
		u = 0;

		while (u < 2.0f) 
		{
			float a = Mathf.Lerp (0 , 1.0f , u/duration);
		
			Color color = objetfadein.renderer.material.color;
		
			color.a = a;
		
			objetfadein.renderer.material.color = color;       
		
			yield return null;
		
			u += Time.deltaTime;
		}	
	}
}
