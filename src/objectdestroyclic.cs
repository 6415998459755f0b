using UnityEngine;


//Ce script enlève un objet à l'affichage et aux collisions() (ici le panneau de départ du niveau 1 quand on a cliqué sur flèche + flèche avancée)


public class objectdestroyclic : MonoBehaviour {

/// <summary>
/// The object is hidden and made unclickable, not destroyed, so other scripts can switch it back
/// on.
/// </summary>
public GameObject objetscene;
	
	void OnMouseDown()
	{	
objetscene.renderer.enabled=false;
objetscene.collider.enabled=false;

}
}
