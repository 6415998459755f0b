using UnityEngine;
using System.Collections;

//Script permettant de monter la barre progressive qui empêche de commencer le niveau 2 alors que tout les trésors n'ont pas été trouvés dans le niveau 1.
//De montrer son flag et sa tête aussi.

public class nouvellezzonedebut : MonoBehaviour {

/// <summary>
/// Same barrier movement as ZoneBarrier, but it runs when the scene starts instead of on a click.
/// </summary>
public GameObject barrezone;
public float positionyinitiale;

//fade
private float u;

public GameObject passageversnouvellezone;

	// Use this for initialization
	IEnumerator Start () {
	passageversnouvellezone.renderer.enabled=true;
	passageversnouvellezone.collider.enabled=true;
	
	// Read once at start; both movements go between this height and 1 unit lower.
	positionyinitiale=barrezone.transform.position.y;
	StartCoroutine(FadeInbarre());
	
	// Waits past FadeInbarre's 2 s loop, because both movements share the u counter.
	yield return new WaitForSeconds(3);
	
	StartCoroutine(FadeOutbarre());
	}
	
	// Update is called once per frame
	void Update () {
	}
	
		
	//fade
	public IEnumerator FadeInbarre()
	{
		float duration=1;
		u=0;
		while (u<2)
		{
			// Over 1 s the bar goes down by 1 unit, e.g. u 0.5 gives 0.5 unit lower; after that
			// Lerp holds it at the end.
			float y= Mathf.Lerp(positionyinitiale,positionyinitiale-1,u/duration);
			Vector3 cube = barrezone.transform.position;
			cube.y=y;
			barrezone.transform.position = cube;
			yield return null;
			u+=Time.deltaTime;
		}
		
	}
	
	public IEnumerator FadeOutbarre()
		{
		float duration=1;
		u=0;
		while (u<2)
		{
			float y= Mathf.Lerp(positionyinitiale-1,positionyinitiale,u/duration);
			Vector3 cube = barrezone.transform.position;
			cube.y=y;
			barrezone.transform.position = cube;
			yield return null;
			u+=Time.deltaTime;
		}
		
		}
		
}
