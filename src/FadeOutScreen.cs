/*
 * Fades a plane from opaque to clear over two seconds when the scene starts, leaving it shown but
 * not clickable. Start prepares the plane, then the coroutine sets its alpha each frame.
 */
using UnityEngine;
using System.Collections;

public class FadeOutScreen : MonoBehaviour {

public GameObject fondfade;
float th;

public void Start () {
	fondfade.renderer.enabled=true;						//plan coloré apparait
	Color couleur = fondfade.renderer.material.color;
    couleur.a=0;				//transparence du plan à 0
	fondfade.renderer.material.color=couleur;
    fondfade.collider.enabled=false;					//collider du plan désactivé
    
	StartCoroutine(FadeOut(fondfade));
}

public void Update () {
}

public IEnumerator FadeOut(GameObject objetfadeout)
{
	float duration = 2.0f;
	th = 0;
	while(th < 2){
	Color couleur = objetfadeout.renderer.material.color;
	// At th=1, alpha is Lerp(1,0,0.5)=0.5.
	couleur.a = Mathf.Lerp(1,0, th/duration);
	objetfadeout.renderer.material.color = couleur;
	yield return null;
	th += Time.deltaTime;}
}
}
