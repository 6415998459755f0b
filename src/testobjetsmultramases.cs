using UnityEngine;

public class testobjetsmultramases : MonoBehaviour {
	
	public GameObject testobjet1;
	public GameObject testobjet2;
	public GameObject testobjet3;
	public GameObject testobjet4;
	public GameObject testobjet5;
	
	//met le texte 5 en vert si tous les testobjet sont verts
	public void Update(){
		// Goes green once all five markers are green. Nothing here turns it back, so it stays
		// green.
		if(testobjet1.renderer.material.color==Color.green && testobjet2.renderer.material.color==Color.green && testobjet3.renderer.material.color==Color.green && testobjet4.renderer.material.color==Color.green && testobjet5.renderer.material.color==Color.green){
			renderer.material.color=Color.green;
			//le test objet permet au maximum de tab change les carres en rouge au debut
		}
	}
}
