/*
 * A click shows photogrosplan and enables its collider so it can be clicked in turn.
 */
using UnityEngine;

public class ShowPhotoOnClick : MonoBehaviour
{


	public GameObject photogrosplan;

	
	void OnMouseDown()
	{
		photogrosplan.renderer.enabled = true;
		photogrosplan.collider.enabled = true;
	}
}
