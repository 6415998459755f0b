using System.Collections;
using UnityEngine;

[System.Serializable]
public class herossebaisse : MonoBehaviour 
{
	public Animator animatorheros;
	public GameObject heros;
	public GameObject fondcollider;
	
	/// <summary>
	/// While the press is held, the hero ducks and cannot be hit, because soldiers check its
	/// collider.
	/// </summary>
	public void OnMouseDown ()
	{
		// A stand-up still waiting from the last release must not bring the collider back.
		StopAllCoroutines();
		animatorheros.SetInteger("statutheros1",1);
		heros.collider.enabled = false;
		fondcollider.collider.enabled = true;
	}


	public IEnumerator OnMouseUp ()
	{
		animatorheros.SetInteger("statutheros1",0);
		fondcollider.collider.enabled = false;

		// The hero stays unhittable for 0.2 seconds after standing back up.
		yield return new WaitForSeconds(0.2f);

		heros.collider.enabled = true;
	}
	 
	public void Update () 
	{
		
	}
}
