/*
 * Checks every frame and swaps in the given texture once the before marker is green and the after
 * marker is red; this script never restores the old texture.
 */
using UnityEngine;

[System.Serializable]
public class ConditionalTextureSwap : MonoBehaviour
{
	public Texture texture;
	public GameObject conditionavant;
	public GameObject conditionapres;
	public ConditionalTextureSwap()
	{
	}

	public void Update()
	{
		if (this.conditionavant.renderer.material.color == Color.green && this.conditionapres.renderer.material.color == Color.red)
		{
			this.renderer.material.mainTexture = this.texture;
		}
	}

	public void Main()
	{
	}
}
