/*
 * Plays a voice clip and, after 2 s, removes the cutscene image, its collider, its speech bubble
 * and its text, then reveals eight soldiers. One second later fondtransparent's collider is
 * disabled.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class debutshoot2 : MonoBehaviour 
{
	public GameObject cutscene;
	public GameObject bulle;
	public GameObject textebulle;


	public GameObject testdebaction;
	public GameObject fondtransparent;

	public GameObject soldat1;
	public GameObject soldat2;
	public GameObject soldat3;
	public GameObject soldat4;
	public GameObject soldat5;
	public GameObject soldat6;
	public GameObject soldat7;
	public GameObject soldat8;


	public AudioClip voix;




	public IEnumerator Start () 
	{	
		audio.PlayOneShot(voix);
		yield return new WaitForSeconds(2);
		
		cutscene.renderer.enabled = false;
		cutscene.collider.enabled = false;
		bulle.renderer.enabled = false;
		textebulle.renderer.enabled = false;
		
		soldat1.renderer.enabled = true;
		soldat2.renderer.enabled = true;
		soldat3.renderer.enabled = true;
		soldat4.renderer.enabled = true;
		soldat5.renderer.enabled = true;
		soldat6.renderer.enabled = true;
		soldat7.renderer.enabled = true;
		soldat8.renderer.enabled = true;

		yield return new WaitForSeconds(1);

		fondtransparent.collider.enabled = false;
		
		yield return new WaitForSeconds(1);



		// This is set one further second after the collider is disabled, so the green flag is the
		// last step of the sequence.
		testdebaction.renderer.material.color = Color.green;
	}
}
