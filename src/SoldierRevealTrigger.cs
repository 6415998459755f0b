/*
 * On click, clears the dark backdrop, its arrow and its text, and sets testdebaction's material to
 * green. It then shows eight soldiers and, one second later, disables fondtransparent's collider.
 * Unity runs an OnMouseDown that returns IEnumerator as a coroutine, so the wait does not block.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class SoldierRevealTrigger : MonoBehaviour 
{
	public GameObject fondfonce;

	public TextMesh texteexplic1;
	
	public GameObject flecheexplic1;
	public GameObject testdebaction;
	public GameObject fondtransparent;

	public GameObject soldat1;
	public GameObject soldat2;
	public GameObject soldat3;
	public GameObject soldat4;
	public GameObject soldat5;
	public GameObject soldat6;
	public GameObject soldat7;
	public GameObject soldat8;

	public IEnumerator OnMouseDown () 
	{
		fondfonce.renderer.enabled = false;
		fondfonce.collider.enabled = false;
		flecheexplic1.renderer.enabled = false;
		texteexplic1.renderer.enabled = false;

		// The material colour works as a state flag, in the way the other scripts here compare
		// colours against Color.green and Color.red.
		testdebaction.renderer.material.color = Color.green;
		
		soldat1.renderer.enabled = true;
		soldat2.renderer.enabled = true;
		soldat3.renderer.enabled = true;
		soldat4.renderer.enabled = true;
		soldat5.renderer.enabled = true;
		soldat6.renderer.enabled = true;
		soldat7.renderer.enabled = true;
		soldat8.renderer.enabled = true;

		yield return new WaitForSeconds(1);

		fondtransparent.collider.enabled = false;
	}
	

	public void Update () 
	{
		
	}
}
