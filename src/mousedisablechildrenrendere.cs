/*
 * A click hides every renderer on objetparent and its active children. Colliders stay enabled and
 * still take clicks.
 */
using UnityEngine;

public class mousedisablechildrenrendere : MonoBehaviour
{

	public GameObject objetparent;



	void OnMouseDown()
	{
		Component[] componentRenderers =  objetparent.GetComponentsInChildren( typeof( Renderer ) );
		foreach( Renderer childRenderer in componentRenderers )
		{
			childRenderer.enabled = false;
		}
	}





	// Update is called once per frame
	void Update ()
	{
	
	}
}
