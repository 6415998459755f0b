/*
 * A click sets the Animator integer transitionbarre to 2 on animatorbarrebas1.
 */
using UnityEngine;

public class monterchiffrecle : MonoBehaviour 
{
	public Animator animatorbarrebas1;

	void OnMouseDown()
	{
		animatorbarrebas1.SetInteger ("transitionbarre", 2);
	}
}
