using UnityEngine;


//Ce script sert à enabled un objet au clic, ici: rendre cliquable le panneau de départ de niveau 1



public class enabledcolliderclic : MonoBehaviour {

/// <summary>
/// Only objetenablecollider is used; the condition fields have no effect here.
/// </summary>
public GameObject conditionavant;
public GameObject conditionapres;
public GameObject objetenablecollider;
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown()
	{
	// Only turns the collider on; the object's renderer is left as it is.
	objetenablecollider.collider.enabled=true;

	}
}
