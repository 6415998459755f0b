/*
 * On click, sets the animator parameter stadesoldatallemand1 to 1.
 */
using UnityEngine;

[System.Serializable]
public class essaiseleve : MonoBehaviour 
{
	public Animator animator;
	
	public void OnMouseDown ()
	{
		animator.SetInteger("stadesoldatallemand1",1);
	}
	 
	public void Update () 
	{
		
	}
}
