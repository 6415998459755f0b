/*
 * Every frame, unlocks this episode when the saved niveauglobal is strictly above numeroniveau.
 * Otherwise it shows the padlock texture, hides the text and disables clicking.
 */
using UnityEngine;

public class cadenaepisode1 : MonoBehaviour
{


	public float numeroniveau;
	public GameObject texteepisode;
	public GameObject imageepisode;
	public Texture textureepisode;
	public Texture texturecadenas;
		
	void Start ()
	{
	
	}
	

	void Update ()
	{
		// Example: with numeroniveau 2, the episode stays locked at niveauglobal 2 and opens at
		// 2.1. An unset key reads as 0.
		if (PlayerPrefs.GetFloat("niveauglobal") > numeroniveau)
		{
			collider.enabled = true;
			texteepisode.renderer.enabled = true;
			
			imageepisode.renderer.material.mainTexture = textureepisode;
		}
		else
		{
			collider.enabled = false;
			imageepisode.renderer.material.mainTexture = texturecadenas;
			texteepisode.renderer.enabled = false;
		}
	}
}
