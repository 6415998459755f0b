using UnityEngine;

//ce script permet au bouton de décollage de niveau de devenir vert afin de déclencher un clic avec lui dans le script clicpartir.cs


public class GreenMaterialColor : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
	// Other scripts look for this green colour, so it must be set here in Start.
	renderer.material.color=Color.green;
	}

	}
