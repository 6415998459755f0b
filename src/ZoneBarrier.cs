using UnityEngine;
using System.Collections;

//Script permettant de monter la barre progressive qui empêche de commencer le niveau 2 alors que tout les trésors n'ont pas été trouvés dans le niveau 1.
//De montrer son flag et sa tête aussi.

public class ZoneBarrier : MonoBehaviour {

public GameObject barrezone;
public float positionyinitiale;

//fade
private float u;

public GameObject passageversnouvellezone;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	
	/// <summary>
	/// On click, shows the passage, lowers barrezone by 1 unit, then raises it back after 3 s.
	/// </summary>
	IEnumerator OnMouseDown()
	{
	// No other click until the bar is back up.
	collider.enabled=false;
	passageversnouvellezone.renderer.enabled=true;
	passageversnouvellezone.collider.enabled=true;
	
	// The starting height is read at each click, while the bar is at rest.
	positionyinitiale=barrezone.transform.position.y;
	StartCoroutine(FadeInbarre());
	
	yield return new WaitForSeconds(3);
	
	// FadeOutbarre resets u, which FadeInbarre also uses, so the two must not run at the same
	// time; 3 s covers FadeInbarre's 2 s loop.
	yield return StartCoroutine(FadeOutbarre());
	collider.enabled=true;
	}
	
		
	//fade
	public IEnumerator FadeInbarre()
	{
		// The move takes 1 s; the loop runs 2 s but Lerp clamps, so the bar just stays put for the
		// second half.
		float duration=1;
		u=0;
		while (u<2)
		{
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
