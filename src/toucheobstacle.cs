using UnityEngine;

public class toucheobstacle : MonoBehaviour {

/// <summary>
/// Each trigger entry by a Player-tagged collider costs one life on the object named soldatcourt.
/// </summary>
public void OnTriggerEnter(Collider other) {
	
//Si l'ennemi touche le joueur, GameObject trouvé, nbdevie-1
if(other.tag == "Player"){	
GameObject.Find("soldatcourt").GetComponent<lifemanager>().nbdevierestante--;
	}
	}

public void Update () {
}
}
