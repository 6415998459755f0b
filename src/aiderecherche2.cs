/*
 * On a click, while conditionavant is green and conditionapres is red, finds the first of objet1
 * to objet5 whose renderer is enabled. It then turns on every Renderer under the matching
 * indicobjetN, the indicator object itself included. Only one group is revealed per click, and
 * nothing happens if all five objects are hidden.
 */
using UnityEngine;

public class aiderecherche2 : MonoBehaviour
{

	
	public GameObject conditionavant; 
	public GameObject conditionapres;
	public GameObject objet1;
	public GameObject objet2 ;
	public GameObject objet3 ;
	public GameObject objet4 ;
	public GameObject objet5 ;
	public GameObject indicobjet1 ;
	public GameObject indicobjet2 ;
	public GameObject indicobjet3 ;
	public GameObject indicobjet4 ;
	public GameObject indicobjet5  ;
	
	
	
	void OnMouseDown()
	{
		// Both colors must match exactly; any other pair, such as both green, ignores the click.
		if (conditionavant.renderer.material.color == Color.green && conditionapres.renderer.material.color == Color.red)
		{
			
			if(objet1.renderer.enabled)
			{
				// This overload of GetComponentsInChildren skips inactive GameObjects, so
				// renderers on deactivated children stay off.
				Component[] componentRenderers =  indicobjet1.GetComponentsInChildren( typeof( Renderer ) );
				foreach( Renderer childRenderer in componentRenderers )
				{
					childRenderer.enabled = true;
				}
			}
			else if (objet2.renderer.enabled)
			{
				Component[] componentRenderers =  indicobjet2.GetComponentsInChildren( typeof( Renderer ) );
				foreach( Renderer childRenderer in componentRenderers )
				{
					childRenderer.enabled = true;
				}

			}
			else if(objet3.renderer.enabled)
			{
				
				Component[] componentRenderers =  indicobjet3.GetComponentsInChildren( typeof( Renderer ) );
				foreach( Renderer childRenderer in componentRenderers )
				{
					childRenderer.enabled = true;
				}

			}
			else if(objet4.renderer.enabled)
			{

				Component[] componentRenderers =  indicobjet4.GetComponentsInChildren( typeof( Renderer ) );
				foreach( Renderer childRenderer in componentRenderers )
				{
					childRenderer.enabled = true;
				}

			}
			else if(objet5.renderer.enabled)
			{
				Component[] componentRenderers =  indicobjet5.GetComponentsInChildren( typeof( Renderer ) );
				foreach( Renderer childRenderer in componentRenderers )
				{
					childRenderer.enabled = true;
				}

			}
			
		}
	}

}
