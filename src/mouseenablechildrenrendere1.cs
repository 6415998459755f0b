/*
 * A click shows every renderer on objetparent and its active children. Colliders are not touched,
 * so nothing new becomes clickable.
 */
using UnityEngine;

public class mouseenablechildrenrendere1 : MonoBehaviour
{

	public GameObject objetparent;

	void OnMouseDown()
	{
		Component[] componentRenderers =  objetparent.GetComponentsInChildren( typeof( Renderer ) );
		foreach( Renderer childRenderer in componentRenderers )
		{
			childRenderer.enabled = true;
		}
	}


	// Update is called once per frame
	void Update ()
	{

	}
}
