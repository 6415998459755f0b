/*
 * On click, opens the next view when the inventory holds the expected item with the test box
 * filled, or when the before marker is green and the after marker is red. It reveals the
 * background, images and next arrow with their colliders, hides the source object and the back
 * arrow, and sets the progress marker green.
 */
using UnityEngine;

[System.Serializable]
public class utiliserobjetopen : MonoBehaviour
{
	public GameObject conditionavant;
	public GameObject conditionapres;
	public GameObject fond;
	public GameObject image;
	public GameObject image2;
	public GameObject image3;
	public GameObject flechesuivant;
	public GameObject emplacementinventaire;
	public Texture objetdansinventaire;
	public GameObject casetestinventaire;
	public Texture dedanscasetestinventaire;
	public GameObject objetorigine;
	public GameObject flecheavant;
	public GameObject testpassage;
	public utiliserobjetopen()
	{
	}

	public void OnMouseDown()
	{
		// Either condition is enough: the click succeeds with the right item in hand, or once the
		// earlier step has set its markers.
		if ((this.emplacementinventaire.renderer.material.mainTexture == this.objetdansinventaire && this.casetestinventaire.renderer.material.mainTexture == this.dedanscasetestinventaire) || (this.conditionavant.renderer.material.color == Color.green && this.conditionapres.renderer.material.color == Color.red))
		{
			this.fond.collider.enabled = true;
			this.flechesuivant.collider.enabled = true;
			this.fond.renderer.enabled = true;
			this.image.renderer.enabled = true;
			this.flechesuivant.renderer.enabled = true;
			this.image2.renderer.enabled = true;
			this.image2.collider.enabled = true;
			this.image3.renderer.enabled = true;
			this.image3.collider.enabled = true;
			// The source object and back arrow lose both renderer and collider, so they can no
			// longer be seen or clicked.
			this.objetorigine.collider.enabled = false;
			this.objetorigine.renderer.enabled = false;
			this.flecheavant.collider.enabled = false;
			this.flecheavant.renderer.enabled = false;
			this.testpassage.renderer.material.color = Color.green;
		}
	}

	public void Update()
	{
	}

	public void Main()
	{
	}
}
