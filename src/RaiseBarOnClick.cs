/*
 * A click sets the Animator integer transitionbarre to 1 on animatorbarrebas1.
 */
using UnityEngine;

public class RaiseBarOnClick : MonoBehaviour
{

	public Animator animatorbarrebas1;



	void OnMouseDown()
	{
		animatorbarrebas1.SetInteger ("transitionbarre", 1);
	}





}
