/*
 * Turns this object's collider off at start, then shows its renderer once the before marker is
 * green and the after marker is red. This script never turns the collider back on.
 */
using UnityEngine;

[System.Serializable]
public class ConditionalVisibility : MonoBehaviour
{
	public GameObject conditionavant;
	public GameObject conditionapres;
	public ConditionalVisibility()
	{
	}

	public void Start()
	{
		this.collider.enabled = false;
	}

	public void Update()
	{
		if (this.conditionavant.renderer.material.color == Color.green && this.conditionapres.renderer.material.color == Color.red)
		{
			this.renderer.enabled = true;
		}
	}

	public void Main()
	{
	}
}
