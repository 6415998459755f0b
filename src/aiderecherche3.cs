/*
 * On click, if conditionavant is green and conditionapres is red, shows indicobjet1 when objet1 is
 * visible, otherwise shows indicobjet2 when objet2 is visible.
 */
using UnityEngine;

public class aiderecherche3 : MonoBehaviour {
	public GameObject conditionavant;
	public GameObject conditionapres;
	public GameObject objet1;
	public GameObject objet2;
	public GameObject indicobjet1;
	public GameObject indicobjet2;

	
	public void OnMouseDown(){
		if(conditionavant.renderer.material.color==Color.green&&conditionapres.renderer.material.color==Color.red){
			if(objet1.renderer.enabled){
				indicobjet1.renderer.enabled=true;
			}
			else if(objet2.renderer.enabled){
				indicobjet2.renderer.enabled=true;
			}
		}
	}

	public void Update () {
		
	}
}
