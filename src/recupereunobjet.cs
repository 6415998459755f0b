using UnityEngine;
using System.Collections;

public class recupereunobjet : MonoBehaviour {
//particules lancées lorsque objet cliqué
public GameObject objetemetteur;
public AudioClip audio1;

public void Start () {
}

/// <summary>
/// Collecting one piece hides it, disables its collider so it counts only once, and lowers the
/// shared counter.
/// </summary>
public IEnumerator OnMouseDown()
{
	renderer.enabled=false;		//l'objet disparait
	
	collider.enabled=false;		//l'objet ne peut plus être cliqué pour l'élément billboard
	
	// Needs an object named boisscoremanager carrying scoremanager in the scene.
	GameObject.Find("boisscoremanager").GetComponent<scoremanager>().nbdeboisrestant--;
							//on dédécrémente le nombre de bois qui reste à récupérer
	
	objetemetteur.particleEmitter.emit=true;	//particules lancées quand on clique
	
	audio.PlayOneShot(audio1);	//son lancé

	// Particles emit for 0.4 seconds after the click.
	yield return new WaitForSeconds (0.4f);
	objetemetteur.particleEmitter.emit=false;
	}

public void Update () {
	
}
}
