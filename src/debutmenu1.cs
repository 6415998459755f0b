/*
 * Reveals the menu at scene start. The fade plane is made visible and fades from opaque to clear
 * over 2 seconds, while the bar and label animators get their transition parameter set to 1.
 */
using UnityEngine;
using System.Collections;

public class debutmenu1 : MonoBehaviour {

public GameObject fondfade;
public Animator animatorbarrebas1;
public Animator animatorbarrehaut2;
public Animator animatoretiquettesens;
private float u;


	IEnumerator Start () {
		fondfade.renderer.enabled=true;
		Color alpha=fondfade.renderer.material.color;
		alpha.a=0;
		fondfade.renderer.material.color=alpha;
		// Disabling the collider keeps the fade plane out of mouse and physics hits while it
		// covers the scene.
		fondfade.collider.enabled=false;

		StartCoroutine(FadeOut(fondfade));

		animatorbarrebas1.SetInteger("transitionbarre",1);
		animatorbarrehaut2.SetInteger("transitionbarre",1);
		animatoretiquettesens.SetInteger("transitionetiquettes",1);
		yield return new WaitForSeconds(0.2f);
		// Only the bottom bar's parameter is returned to 0 after 0.2 seconds; the other two keep
		// the value 1.
		animatorbarrebas1.SetInteger("transitionbarre",0);
	}


	void Update () {
	}

	IEnumerator FadeOut(GameObject objetfadeout){
		var duration = 2.0f;
		u=0.0f;
		while(u<2.0f){
			// Alpha falls linearly, for example 0.5 at u=1. Past u=2 the loop ends with alpha near
			// 0.
			float a= Mathf.Lerp(1.0f, 0, u / duration);
			Color alpha=objetfadeout.renderer.material.color;
			alpha.a=a;
			objetfadeout.renderer.material.color=alpha;
			yield return null;
			u += Time.deltaTime;
		}
	}
} // fin
