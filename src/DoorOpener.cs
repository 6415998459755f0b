using UnityEngine;

//Script permettant de gérer la porte qui ne s'ouvre que si une condition d'avant a été résolue, ici: avoir cliqué sur le trésor1 et avoir la clé dans l'inventaire


public class DoorOpener : MonoBehaviour
{
/// <summary>
/// Opens the door only if testcle has been turned green, then uses up the key in the inventory.
/// </summary>
public GameObject porteaouvrir;
public Texture textureporteouverte;

public GameObject testpassage;

public GameObject testcle;

public GameObject emplacementinventaire;
public Texture objetdansinventaire;
public Texture objetpasdansinventaire;

public GameObject casetestinventaire;
public Texture selectionnecasetestinventaire;
public Texture pasdedanscasetestinventaire;

public GameObject colliderporteouverte;
	
	void OnMouseDown()
	{
	// This exact colour comparison is how the key is checked, so testcle must be set to exactly
	// Color.green.
	if(testcle.renderer.material.color==Color.green )
		{
		testpassage.renderer.material.color=Color.green;
		// The collider behind the open door only becomes clickable once the door has opened.
		colliderporteouverte.collider.enabled=true;
		
		porteaouvrir.renderer.material.mainTexture=textureporteouverte;
		// The key slot goes back to its empty and unselected textures, so the key looks used.
		casetestinventaire.renderer.material.mainTexture=pasdedanscasetestinventaire;
		emplacementinventaire.renderer.material.mainTexture=objetpasdansinventaire;
		}
	}
}
