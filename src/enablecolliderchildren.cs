/*
 * When a Player-tagged collider enters this trigger, enables every collider under dossierannee so
 * its objects can be clicked again. Inactive children are skipped.
 */
using UnityEngine;

public class enablecolliderchildren : MonoBehaviour
{
	
	public GameObject dossierannee;
	
		public void OnTriggerEnter(Collider other)
	{
		
		if(other.tag =="Player") 
		{
			Component[] componentColliders =  dossierannee.GetComponentsInChildren( typeof( Collider ) );
                                        foreach( Collider childCollider in componentColliders )
            {
                     childCollider.enabled = true;
            }
			
		}
	}

}
