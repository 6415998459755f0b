/*
 * Lets the player drag an inventory object by touch and drop it on a target. Each frame every
 * touch is cast as a ray, and only touches whose ray hits the object's layer within 100 units move
 * or release it. On release the object goes back to the position saved in Start. If the ray also
 * hits the target layer, the background, images and next arrow are revealed with their colliders.
 */
using UnityEngine;
using System;

[System.Serializable]
public class useobjectraucast : MonoBehaviour
{
	public GameObject objectinventaire;
	public LayerMask layerobjet;
	public LayerMask boucheegoutlayer;
	public Vector3 positioninitial;
	public Vector3 positionactuelle;
	public GameObject boucheegout;
	public GameObject fond;
	public GameObject image;
	public GameObject image2;
	public GameObject image3;
	public GameObject flechesuivant;
	public useobjectraucast()
	{
	}

	public void Start()
	{
		this.positioninitial = this.objectinventaire.transform.position;
	}

	public void Update()
	{
		Touch[] touches = Input.touches;
		for (int i = 0; i < touches.Length; i++)
		{
			Touch touch = touches[i];
			Ray ray = Camera.main.ScreenPointToRay(touch.position);
			RaycastHit raycastHit;
			if (Physics.Raycast(ray, out raycastHit, 100f, this.layerobjet.value))
			{
				if (touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved)
				{
					// The drag depth comes from the world origin in camera space. The object is
					// placed 0.5 units nearer than that depth, so it follows the finger in a fixed
					// plane.
					Vector3 origine = Camera.main.transform.InverseTransformPoint(0f, 0f, 0f);
					this.objectinventaire.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(touch.position.x, touch.position.y, origine.z - 0.5f));
				}
				else if (touch.phase == TouchPhase.Ended)
				{
					// The target is tested with the same ray, so a drop counts only where the
					// finger ends over both the object and the target.
					if (Physics.Raycast(ray, out raycastHit, 100f, this.boucheegoutlayer.value))
					{
						this.objectinventaire.transform.position = this.positioninitial;
						this.fond.collider.enabled = true;
						this.flechesuivant.collider.enabled = true;
						this.fond.renderer.enabled = true;
						this.image.renderer.enabled = true;
						this.flechesuivant.renderer.enabled = true;
						this.image2.renderer.enabled = true;
						this.image2.collider.enabled = true;
						this.image3.renderer.enabled = true;
						this.image3.collider.enabled = true;
					}
					else
					{
						this.objectinventaire.transform.position = this.positioninitial;
					}
				}
			}
		}
	}

	public void Main()
	{
	}
}
