using UnityEngine;

public class disabledgroupeaide : MonoBehaviour {
	public GameObject groupeaide;

	public void OnMouseDown(){
		//relie la composante renderer avec ce qu'il y a dans GAMEOBJECT groupe aide
		Component[] gettabrender=groupeaide.GetComponentsInChildren(typeof(Renderer));
		// Hides every renderer under the group, including the root's, but leaves the colliders
		// active.
		foreach(Renderer arender in gettabrender){
			//indique que chaque renderer n'est plus visile
			arender.enabled=false;
		}
	}
}
