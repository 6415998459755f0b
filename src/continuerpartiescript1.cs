/*
 * On a click, plays sonbouton, drives the label and bar animators, waits 0.8 s in total, then
 * loads the scene matching the saved niveauencours. OnMouseDown returns IEnumerator, so Unity runs
 * it as a coroutine and each WaitForSeconds pauses it across frames. The private testchargement
 * flag links the coroutine to OnGUI. Start sets it to 2, and the coroutine sets it to 1 just
 * before loading. From then on OnGUI draws texturechargement centred on screen.
 */
using UnityEngine;
using System.Collections;

public class continuerpartiescript1 : MonoBehaviour
{
	
	/// <summary>
	/// Size in pixels of the loading image, fixed at 512 by Start.
	/// </summary>
	private float myTextureWidth;
	private float myTextureHeight;
	
	public Texture texturechargement;
	
	public AudioClip sonbouton;
	public Animator animatorbarrebas1;
	public Animator animatorbarrehaut2;
	public Animator animatoretiquette;
	public Animator animatoretiquettesens;
	
	
	/// <summary>
	/// A value of 2 means idle and 1 means the loading image should be drawn; OnGUI checks only for
	/// 1.
	/// </summary>
	private int testchargement;


	
	// Use this for initialization
	void Start ()
	{
		myTextureWidth = 512;
		myTextureHeight = 512;
		testchargement = 2;
	}
	
	/// <summary>
	/// Returning IEnumerator makes Unity run this click handler as a coroutine, so the waits below
	/// delay the scene load without freezing frames.
	/// </summary>
	public IEnumerator OnMouseDown()
	{
		
		
		// Needs an AudioSource on this GameObject, reached through the audio shortcut property.
		audio.PlayOneShot (sonbouton);
		
		animatoretiquette.SetInteger ("animetiquette", 1);
		
		animatorbarrebas1.SetInteger ("transitionbarre", 2); 
		animatorbarrehaut2.SetInteger ("transitionbarre", 2); 
		// The waits are 0.1 s before resetting animetiquette to 0, 0.3 s before starting
		// transitionetiquettes, and 0.4 s before loading, 0.8 s in all.
		yield return new WaitForSeconds (0.1f);
		animatoretiquette.SetInteger ("animetiquette", 0);
		yield return new WaitForSeconds (0.3f);
		animatoretiquettesens.SetInteger ("transitionetiquettes", 2); 
		yield return new WaitForSeconds (0.4f);
		// Set before LoadLevel so OnGUI starts drawing the loading image from this point.
		testchargement = 1;
		
		// Each check compares the saved value exactly with a float literal. The checks are
		// separate ifs, not else-ifs. A value matching none of them loads no scene and leaves the
		// loading image showing, while an unset key reads as 0 and so matches this first check.
		if (PlayerPrefs.GetFloat("niveauencours") == 0)
		{
			Application.LoadLevel("niveau0.1-introjeu");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 0.1f)
		{
			Application.LoadLevel("niveau1.0-intro");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 1.0f)
		{
			Application.LoadLevel("niveau1.1-village");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 1.1f)
		{
			Application.LoadLevel("niveau1.2-puzzle");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 1.2f)
		{
			Application.LoadLevel("niveau1.3-villagebis");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 1.3f)
		{
			Application.LoadLevel("niveau1.4-carte");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 1.4f)
		{
			Application.LoadLevel("niveau2.0-campcutscene1");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 2f)
		{
			Application.LoadLevel("niveau2.1-camp");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 2.1f)
		{
			Application.LoadLevel("niveau2.2-camp");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 2.2f)
		{
			Application.LoadLevel("niveau2.3-campcutscene1");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 2.3f)
		{
			Application.LoadLevel("niveau2.4-camp");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 2.4f)
		{
			Application.LoadLevel("niveau2.5-decodage");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 2.5f)
		{
			Application.LoadLevel("niveau2.6-campshoot");
		}
		if (PlayerPrefs.GetFloat("niveauencours") == 2.6f)
		{
			Application.LoadLevel("niveau2.7-campshoot2");
		}

		// 2.61 leads to the same scene as 2.6.
		if (PlayerPrefs.GetFloat("niveauencours") == 2.61f)
		{
			Application.LoadLevel("niveau2.7-campshoot2");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 2.7f)
		{
			Application.LoadLevel("niveau3.0-cutscenebataillemarne");
		}
		// 2.8 leads to the same scene as 2.7.
		if (PlayerPrefs.GetFloat("niveauencours") == 2.8f)
		{
			Application.LoadLevel("niveau3.0-cutscenebataillemarne");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 3.0f)
		{
			Application.LoadLevel("niveau3.1bataillemarne");
		}

		// 3.01 leads to the same scene as 3.0.
		if (PlayerPrefs.GetFloat("niveauencours") == 3.01f)
		{
			Application.LoadLevel("niveau3.1bataillemarne");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 3.1f)
		{
			Application.LoadLevel("niveau3.2-puzzlemarne");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 3.2f)
		{
			Application.LoadLevel("niveau4.0-cutscenetrancheenuit");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 4f)
		{
			Application.LoadLevel("niveau4.1-trancheenuit");
		}

		// 4.1 goes straight to the niveau4.3 scene, since there is no 4.2 entry.
		if (PlayerPrefs.GetFloat("niveauencours") == 4.1f)
		{
			Application.LoadLevel("niveau4.3-recherchenuit");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 4.3f)
		{
			Application.LoadLevel("niveau4.32-rechercheposition");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 4.32f)
		{
			Application.LoadLevel("niveau5.0-cutsceneaero");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 5f)
		{
			Application.LoadLevel("niveau5.1-aerodrome");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 5.1f)
		{
			Application.LoadLevel("niveau6.0-cutscenehopital");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 6f)
		{
			Application.LoadLevel("niveau6.1-hopital");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 6.1f)
		{
			Application.LoadLevel("niveau7.0-cutsceneverdun");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 7f)
		{
			Application.LoadLevel("niveau7.1-verdun1");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 7.1f)
		{
			Application.LoadLevel("niveau7.2-verdun3");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 7.2f)
		{
			Application.LoadLevel("niveau7.3-verdun");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 7.3f)
		{
			Application.LoadLevel("niveau8.0-niveaufin");
		}

		// The int literal 8 is converted to 8f, so this is the same test as 8f.
		if (PlayerPrefs.GetFloat("niveauencours") == 8)
		{
			Application.LoadLevel("niveau8.01-hemingway");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 8.01f)
		{
			Application.LoadLevel("niveau8.1-puzzleamericain");
		}
		

		if (PlayerPrefs.GetFloat("niveauencours") == 8.1f)
		{
			Application.LoadLevel("niveau8.2-verdun5");
		}
	
		if (PlayerPrefs.GetFloat("niveauencours") == 8.2f)
		{
			Application.LoadLevel("niveau8.3-cutscenebataille");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 8.3f)
		{
			Application.LoadLevel("niveau9.0-cutscenefin");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 9f)
		{
			Application.LoadLevel("niveau9.1-ruine");
		}

		if (PlayerPrefs.GetFloat("niveauencours") == 9.1f)
		{
			Application.LoadLevel("niveau10.0-fin");
		}
	}
	
	/// <summary>
	/// Example: on a 1920x1080 screen, the 512x512 image is drawn at x = (1920-512)/2 = 704 and y =
	/// (1080-512)/2 = 284.
	/// </summary>
	void OnGUI()
	{
		
		if (testchargement == 1)
		{
			GUI.DrawTexture(new Rect((Screen.width-myTextureWidth)/2, (Screen.height-myTextureHeight)/2, myTextureWidth, myTextureHeight), texturechargement);
		}
	}
}
