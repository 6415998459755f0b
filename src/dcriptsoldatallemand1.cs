/*
 * Drives an enemy soldier that repeatedly pops up, fires two shots and hides until it is clicked.
 * Its alive state is testsoldat's material colour: green means active and red means shot. Clicking
 * stops the cycle, counts a kill on "heros", plays the death animation, hides the soldier for
 * tempsmort seconds and then restarts the cycle.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class dcriptsoldatallemand1 : MonoBehaviour 
{
	public Animator animator;
	public float tempsavantsortie = 5;
	public GameObject heros;
	public GameObject emetteurfumee;
	public GameObject emetteurfumee2;
	public AudioClip sonfusil;
	public GameObject conditionavant;
	public GameObject conditionapres;
	public GameObject sang;
	public int tempsmort = 10;

	public GameObject testsoldat;



	
	public void Start () 
	{
		collider.enabled = false;
		testsoldat.renderer.material.color = Color.green;
		StartCoroutine("sortiesoldat");
	}
	
	/// <summary>
	/// One cycle: wait tempsavantsortie, rise (stage 1), become clickable after 0.5 s, fire at 2 s
	/// and 3 s, then hide at 4 s. Each shot needs testsoldat green, conditionavant green and
	/// conditionapres red. Damage applies only while the heros field's collider is enabled, and it
	/// is taken from the object named "heros".
	/// </summary>
	public IEnumerator sortiesoldat() 
	{
		while(testsoldat.renderer.material.color == Color.green)
		{
			yield return new WaitForSeconds(tempsavantsortie);
		
			animator.SetInteger("stadesoldatallemand1",1);
			yield return new WaitForSeconds(0.5f);
			collider.enabled = true;
			yield return new WaitForSeconds(1.5f);
			if(testsoldat.renderer.material.color == Color.green && conditionavant.renderer.material.color == Color.green && conditionapres.renderer.material.color == Color.red)
			{
				if(heros.collider.enabled == true)
				{
					GameObject.Find("heros").GetComponent<lifemanager>().nbdevierestante = GameObject.Find("heros").GetComponent<lifemanager>().nbdevierestante - 1;
					sang.animation.Play("sangarrive");
				}

				emetteurfumee.particleSystem.Play();
				audio.PlayOneShot(sonfusil);
			}
			yield return new WaitForSeconds(1);
			if(testsoldat.renderer.material.color == Color.green && conditionavant.renderer.material.color == Color.green && conditionapres.renderer.material.color == Color.red)
			{
				if(heros.collider.enabled == true)
				{
					GameObject.Find("heros").GetComponent<lifemanager>().nbdevierestante = GameObject.Find("heros").GetComponent<lifemanager>().nbdevierestante - 1;
					sang.animation.Play("sangarrive");
				}

				emetteurfumee2.particleSystem.Play();
				audio.PlayOneShot(sonfusil);
			}
			yield return new WaitForSeconds(1);
			collider.enabled = false;
			animator.SetInteger("stadesoldatallemand1",0);
		}
			
		
	}
	
	public IEnumerator OnMouseDown () 
	{	
		collider.enabled = false;

		testsoldat.renderer.material.color = Color.red;

		// Stopping by name works because Start and the respawn both start the coroutine by the
		// same string.
		StopCoroutine("sortiesoldat");

		GameObject.Find("heros").GetComponent<objectif>().nbdesoldattue = GameObject.Find("heros").GetComponent<objectif>().nbdesoldattue + 1;

		collider.enabled = false;

		animator.SetInteger("stadesoldatallemand1",3);
		yield return new WaitForSeconds(0.3f);

		renderer.enabled = false;

		animator.SetInteger("stadesoldatallemand1",0);
		// The soldier stays hidden and unclickable for tempsmort seconds (10 by default) before it
		// reappears.
		yield return new WaitForSeconds(tempsmort);

		renderer.enabled = true;

		testsoldat.renderer.material.color = Color.green;
		
		StartCoroutine("sortiesoldat");

	}
}
