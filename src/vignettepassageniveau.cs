/*
 * A click plays sonbouton, pulses animvignette on animatoretiquette and sets transitionbarre to 2
 * on both bars. After waiting 0.8 s in total, it flags loading and loads levelsuivant. OnGUI draws
 * texturechargement centred once testchargement is 1.
 */
using UnityEngine;
using System.Collections;

public class vignettepassageniveau : MonoBehaviour
{
	
	public string levelsuivant = "jeu";
	private float myTextureWidth;
	private float myTextureHeight;
	
	public Texture texturechargement;
	
	public AudioClip sonbouton;
	public Animator animatorbarrebas1;
	public Animator animatorbarrehaut2;
	public Animator animatoretiquette;
	
	private int testchargement;
	
	// Use this for initialization
	void Start ()
	{
		myTextureWidth = 512;
		myTextureHeight = 512;
		testchargement = 2;
	}
	
	public IEnumerator OnMouseDown()
	{
		audio.PlayOneShot (sonbouton);
		
		animatoretiquette.SetInteger ("animvignette", 1);
		
		animatorbarrebas1.SetInteger ("transitionbarre", 2); 
		animatorbarrehaut2.SetInteger ("transitionbarre", 2); 
		yield return new WaitForSeconds (0.1f);
		animatoretiquette.SetInteger ("animvignette", 0);

		// These two back-to-back waits add up to 0.7 s after the animvignette reset.
		yield return new WaitForSeconds (0.3f);

		yield return new WaitForSeconds (0.4f);
		
		testchargement = 1;
		Application.LoadLevel(levelsuivant);
	}
	
	void OnGUI()
	{
		
		if (testchargement == 1)
		{
			GUI.DrawTexture(new Rect((Screen.width-myTextureWidth)/2, (Screen.height-myTextureHeight)/2, myTextureWidth, myTextureHeight), texturechargement);
		}
	}
}
