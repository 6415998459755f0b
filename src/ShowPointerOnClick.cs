/*
 * A click hides every renderer under dossierpointeur, itself included, then shows pointeur.
 */
using UnityEngine;

public class ShowPointerOnClick : MonoBehaviour
{


	public GameObject dossierpointeur;
	public GameObject pointeur;

	void OnMouseDown()
	{
		Component[] componentRenderers =  dossierpointeur.GetComponentsInChildren( typeof( Renderer ) );
		foreach( Renderer childRenderer in componentRenderers )
		{
			childRenderer.enabled = false;
		}
		// This is enabled after the loop, so pointeur stays visible even when it sits under
		// dossierpointeur.
		pointeur.renderer.enabled = true;
	}


	void Update ()
	{
	


	}

}
