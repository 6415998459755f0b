/*
 * When a Player-tagged collider enters this trigger, shows every renderer under dossierannee and
 * puts texture on carte's material.
 */
using UnityEngine;

public class cartepassageannee : MonoBehaviour
{

	public Texture texture;

	public GameObject carte;
	public GameObject dossierannee;
	
	public void OnTriggerEnter(Collider other)
	{
		
		// Other colliders, untagged ones included, are ignored.
		if(other.tag =="Player") 
		{
			Component[] componentRenderers =  dossierannee.GetComponentsInChildren( typeof( Renderer ) );
			foreach( Renderer childRenderer in componentRenderers )
			{
				childRenderer.enabled = true;
			}

			carte.renderer.material.mainTexture = texture;
			
		}
	}

}
