/*
 * When a Player-tagged collider leaves this trigger, hides every renderer under dossierannee,
 * undoing what cartepassageannee shows on entry.
 */
using UnityEngine;

public class carteexit : MonoBehaviour
{
	
	public GameObject dossierannee;

	public void OnTriggerExit(Collider other)
	{
		
		if(other.tag =="Player") 
		{
			Component[] componentRenderers =  dossierannee.GetComponentsInChildren( typeof( Renderer ) );
			foreach( Renderer childRenderer in componentRenderers )
			{
				childRenderer.enabled = false;
			}
			
		}
	}

}
