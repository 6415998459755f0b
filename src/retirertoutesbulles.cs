/*
 * A click sets the Animator integer transitionbarre to 2 on animator1 through animator6 in the
 * same frame, the same value monterchiffrecle sets on a single bar.
 */
using UnityEngine;

public class retirertoutesbulles : MonoBehaviour
{
	public Animator animator1;
	public Animator animator2;
	public Animator animator3;
	public Animator animator4;
	public Animator animator5;
	public Animator animator6;

	void OnMouseDown()
	{
		animator1.SetInteger ("transitionbarre", 2);
		animator2.SetInteger ("transitionbarre", 2);
		animator3.SetInteger ("transitionbarre", 2);
		animator4.SetInteger ("transitionbarre", 2);
		animator5.SetInteger ("transitionbarre", 2);
		animator6.SetInteger ("transitionbarre", 2);
	}


}
