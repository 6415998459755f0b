using UnityEngine;
using System;

/// <summary>
/// Keeps this object's collider enabled only while the previous step is green and the next one is
/// red.
/// </summary>
[Serializable]
public class ColliderGate : MonoBehaviour
{
	// on cree tous les objets necessaires publics afin de pouvoir les rentrer depuis Unity 
	public GameObject conditionavant;
	public GameObject conditionapres;
	//au debut de la scene l'objet n'est pas cliquable
	public virtual void Start()
	{
		// Disabled at start so it cannot be clicked before the first Update check runs.
		this.collider.enabled = false;
	}
	//ce script active l'objet portant ce script seulement si les tests de couleur correspondants sont verifies
	public virtual void Update()
	{
	//on test le fait qu'une des conditions avant soit vrai (test de couleur) et qu'une des conditions apres soit fausse
		if(conditionavant.renderer.material.color == Color.green && conditionapres.renderer.material.color == Color.red)
		{
		//si c'est le cas, on active l'objet a l'aide de la capacite du collider
			this.collider.enabled = true;
		}
		else
		{
		//sinon on desactive
			this.collider.enabled = false;
		}
	}
}
