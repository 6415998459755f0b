/*
 * When a Player-tagged collider leaves this trigger, disables every collider under dossierannee,
 * itself included, so those objects stop receiving clicks and trigger events.
 */
using UnityEngine;

public class disablecolliderchildren : MonoBehaviour
{
	
	public GameObject dossierannee;
	
	public void OnTriggerExit(Collider other)
	{
		
		if(other.tag =="Player") 
		{
			Component[] componentColliders =  dossierannee.GetComponentsInChildren( typeof( Collider ) );
                                        foreach( Collider childCollider in componentColliders )
            {
                     childCollider.enabled = false;
            }

			
		}
	}

}
