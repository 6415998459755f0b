/*
 * Clicking this object marks inventory slot 1 as selected and resets slots 2 and 3 to the plain
 * texture.
 */
using UnityEngine;


public class InventorySlotSelector : MonoBehaviour {

	//inventaire
	public GameObject zoneinventaire1;
	public GameObject zoneinventaire2;
	public GameObject zoneinventaire3;
	
	public Texture texturededans;
	public Texture textureselectionne;
	

	// Update is called once per frame
	void Update () {

	}


	//inventaire
		void OnMouseDown()
		{
		// Slot 1 is selected whichever slot was chosen before, so only one slot stays highlighted.
		zoneinventaire1.renderer.material.mainTexture=textureselectionne;
		zoneinventaire2.renderer.material.mainTexture=texturededans;
		zoneinventaire3.renderer.material.mainTexture=texturededans;
		}


}
