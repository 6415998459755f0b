/*
 * Shows this cartridge icon only while "heros" has at least numerocartouche cartridges left. For
 * example, icon 3 shows at 3 or more.
 */
using UnityEngine;

[System.Serializable]
public class affichagecartouche : MonoBehaviour
{
	public int numerocartouche;

	public void Update () 
	{ 
		munitionmanager suivreheros = GameObject.Find("heros").GetComponent<munitionmanager>();

		if(suivreheros.nbdecartoucherestante > numerocartouche-1)
		{
			renderer.enabled = true;
		}
		else 
		{
			renderer.enabled = false;
		}
	}
}
