using UnityEngine;
using System.Collections;

/// <summary>
/// Toggles an info bar up or down; the colour of testbarreinfo holds the state, red for hidden and
/// green for shown.
/// </summary>
public class barreinfohistorique : MonoBehaviour
{
	public GameObject testbarreinfo;
	public float decallagebas = 5.5f;

	public GameObject barreinfo;
	public GameObject photogrosplan;
	private float positionyinitiale;
	private float t;



	// Use this for initialization
	void Start ()
	{
		// Cached once, so both slides move between the same two heights.
		positionyinitiale = barreinfo.transform.position.y;
	}

	void OnMouseDown()
	{
		if (testbarreinfo.renderer.material.color == Color.red)
		{
			StopCoroutine("FadeOutbarre");
			StartCoroutine("FadeInbarre");
			testbarreinfo.renderer.material.color = Color.green;
		}

		else
		{
			StopCoroutine("FadeInbarre");
			StartCoroutine("FadeOutbarre");
			// Hiding the bar also hides the close-up photo and turns off its collider so it takes
			// no clicks.
			photogrosplan.renderer.enabled = false;
			photogrosplan.collider.enabled = false;
			testbarreinfo.renderer.material.color = Color.red;
		}
	}

	public IEnumerator FadeInbarre()
	{
		float duration = 1;
		// Lerp clamps t/duration to 1, so the bar reaches its target after 1 s and the loop keeps
		// it there until 2 s. Both slides share t, so each click stops the other slide first.
		for (t = 0; t < 2; t += Time.deltaTime) {
			barreinfo.transform.position = new Vector3(barreinfo.transform.position.x, Mathf.Lerp(positionyinitiale,positionyinitiale - decallagebas, t / duration ), barreinfo.transform.position.z);
			yield return null;
		}
	}
	
		public IEnumerator FadeOutbarre()
	{
		float duration = 1;
		for (t = 0; t < 2; t += Time.deltaTime) {
			barreinfo.transform.position = new Vector3(barreinfo.transform.position.x, Mathf.Lerp(positionyinitiale - decallagebas,positionyinitiale, t / duration ), barreinfo.transform.position.z);
			yield return null;
		}
	}
}
