/*
 * Clicking this object puts texture on objettexture's material as its main texture.
 */
using UnityEngine;

public class ChangeTextureOnClick : MonoBehaviour
{
	
	public Texture texture;
	public GameObject objettexture;

	
	void OnMouseDown()
	{
		objettexture.renderer.material.mainTexture = texture;
	}
	
	
}
