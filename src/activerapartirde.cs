using UnityEngine;
using System;

/// <summary>
/// Ties clickability to a colour flag: red on the test object means the step is not yet passed.
/// </summary>
[Serializable]
public class activerapartirde : MonoBehaviour
{
	//ce script permet de rendre un objet cliquable si on a passe un test avant
	
	
	
	//on declare un objet a activer publiquement afin de pouvoir le rentrer facilement dans unity
	public GameObject objetaactive;
	//on declare un objet necessaire publiquement afin de pouvoir le rentrer facilement dans unity
	public GameObject testnecessaire;
	//fonction update permet de verifier a chaque instant que les conditions soient reunies
	public virtual void Update()
	{
	//si l'objet necessaire est rouge, alors on desactive le collider de l'objet a activer. Il n'est donc plus cliquable. On recupere la couleur rouge avec la propriete renderer.material.color de l'objet.
		if(testnecessaire.renderer.material.color == Color.red)
		{
			// Any colour other than exact red, not only green, enables the collider, and this is
			// rechecked every frame, so other scripts setting this collider are overridden.
			objetaactive.collider.enabled = false;
		}
		//si l'objet necessaire est pas rouge (donc vert), alors on active le collider, l'objet est donc cliquable.
		else
		{
			objetaactive.collider.enabled = true;
		}
	}
}
