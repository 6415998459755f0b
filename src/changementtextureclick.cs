/*
 * On a click, sets textureperso as the main texture of persopositionachanger's material.
 */
using System;
using UnityEngine;

[Serializable]
public class changementtextureclick : MonoBehaviour
{
	public Texture textureperso;
	public GameObject persopositionachanger;
	
	public void OnMouseDown ()
	{
		persopositionachanger.renderer.material.mainTexture = textureperso;
	}
	public void Main ()
	{
	}
}
