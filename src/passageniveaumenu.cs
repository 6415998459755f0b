/*
 * A click plays sonbouton, runs the label and bar animations, waits 1 s in total, then sets the
 * loading flag and loads the scene named levelsuivant. OnMouseDown is a coroutine, so the waits
 * span frames. OnGUI draws texturechargement centred once testchargement becomes 1.
 */
using UnityEngine;
using System.Collections;

public class passageniveaumenu : MonoBehaviour
{
	public string levelsuivant = "jeu";
	private float myTextureWidth;
	private float myTextureHeight;

	public Texture texturechargement;

	public AudioClip sonbouton;
	public Animator animatorbarrebas1;
	public Animator animatorbarrehaut2;
	public Animator animatoretiquette;
	public Animator animatoretiquettesens;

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
		
		animatoretiquette.SetInteger ("animetiquette", 1);
		
		animatorbarrebas1.SetInteger ("transitionbarre", 2); 
		animatorbarrehaut2.SetInteger ("transitionbarre", 2); 
		yield return new WaitForSeconds (0.1f);
		animatoretiquette.SetInteger ("animetiquette", 0);
		yield return new WaitForSeconds (0.3f);
		animatoretiquettesens.SetInteger ("transitionetiquettes", 2); 
		// The waits of 0.1, 0.3 and 0.6 s add up to the 1 s delay before the load.
		yield return new WaitForSeconds (0.6f);
		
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
