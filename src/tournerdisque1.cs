using UnityEngine;

public class tournerdisque1 : MonoBehaviour {

	private float h;
	private float verticalSpeed = 1;
	
	//mise en place du layer (ici Menu) 
	//(pour que le raycast dirigée vers le "vide" n'interfère pas)
	public LayerMask menu; 
	
	public void Update () {
	
	// Every touch recomputes the same single-finger rotation, so the body runs once per finger.
	Touch[] touches = Input.touches;								//sauvegarde de tous les doigts (touches) sur l'écran
    foreach (Touch touch1 in touches) 								//pour chaque doigts, on exécute ce qui est dans le for
    {
   		Ray ray = Camera.main.ScreenPointToRay(touch1.position);	//orientation de la souris de la camera vers l'écran
    	RaycastHit rayhit;											//rayon de raycast (pour la direction)
    
	 // Rotation only happens with exactly one finger down; the ray is still cast from whichever
	 // touch is being looped over.
	 if (Input.touchCount == 1) 										//si le nombre de doigts appuyé sur l'écran est égal à 1
     { 
     Touch touch = Input.GetTouch(0);								//1er doigt sur l'écran
    
     if (touch.phase == TouchPhase.Moved)								//si on bouge avec le premier doigt de la main							
     if (Physics.Raycast(ray,out rayhit,10,menu)==true)						//si c'est véridique que le rayon de raycast (provenant de la localisation sur l'écran) détecte un objet avec le layer menu vers lequel PAS inférieure à 10
     { 
     // Horizontal finger movement turns the object about its Y axis, one degree per pixel because
     // verticalSpeed is 1.
     float horizontalSpeed = verticalSpeed * touch.deltaPosition.x;		//horizontalSpeed := direction correspondant à la différence entre la coordonée du premier doigt et sa position précédente * sur l'axe x
     // h is never assigned, so this turn about X is always zero.
     transform.Rotate( h ,0, 0);										//rotation de l'objet inclus dans l'ensemble ("h" est égal à 0 ici pour éviter les différentes rotations sur des angles inutiles ou non souhaitables)
     transform.Rotate(0, horizontalSpeed , 0);							//rotation de l'objet inclus dans l'ensemble
     }
     }
   }
  }
}
