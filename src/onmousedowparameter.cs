using UnityEngine;
using System.Collections;

public class onmousedowparameter : MonoBehaviour {
	public Animator animator;

	/// <summary>
	/// Sets soldatjump to 1 for 0.2 seconds so the animator can start the jump, then resets it.
	/// </summary>
	IEnumerator OnMouseDown () {
		animator.SetInteger("soldatjump",1);
		yield return new WaitForSeconds(0.2f);
		animator.SetInteger("soldatjump",0);
	}
	// Update is called once per frame
	void Update () {
		
	}
}
