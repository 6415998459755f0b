/*
 * Runs a timed close-up sequence. A black overlay fades out while the close-up, its speech bubble
 * and its text appear, and a voice clip plays 1.5 s in. After another 1.5 s a dark backdrop with
 * explanatory text and an arrow appears, and the close-up is hidden one second later.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class CloseUpCutscene : MonoBehaviour 
{
	public GameObject grosplan;
	public GameObject bullegrosplan;
	public TextMesh textegrosplan;



	public GameObject fondfonce;
	public TextMesh texteexplic1;
	public GameObject flechexplic1;
	public GameObject fondnoir;
	public AudioClip voix;

	private float t;


	public IEnumerator Start () 
	{	
		fondnoir.renderer.enabled = true;
		Color color = fondnoir.renderer.material.color;
		 
		color.a = 0;
		 
		fondnoir.renderer.material.color = color;
		fondnoir.collider.enabled = false;

		StartCoroutine (FadeOut (fondnoir));
		yield return new WaitForSeconds(1.5f);

		audio.PlayOneShot(voix);

		grosplan.renderer.enabled = true;
		bullegrosplan.renderer.enabled = true;
		textegrosplan.renderer.enabled = true;
		yield return new WaitForSeconds(1.5f);

		fondfonce.renderer.enabled = true;
		fondfonce.collider.enabled = true;
		texteexplic1.renderer.enabled = true;
		flechexplic1.renderer.enabled = true;
		yield return new WaitForSeconds(1);

		grosplan.renderer.enabled = false;
		bullegrosplan.renderer.enabled = false;
		textegrosplan.renderer.enabled = false;
		
	}
	
	public void Update () 
	{
		
	}

	/// <summary>
	/// Alpha runs from 1 to 0 over the first second: at t = 0.5 it is 0.5. Mathf.Lerp clamps, so
	/// alpha then stays 0 until t reaches 2. Each call resets the shared field t.
	/// </summary>
	public IEnumerator FadeOut (GameObject objetfadeout) 
	{
		float duration = 1.0f;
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
}
