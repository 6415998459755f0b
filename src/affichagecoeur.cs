/*
 * Shows this heart only while "heros" has at least numerocoeur lives left. For example, heart 2
 * shows at 2 or more.
 */
using UnityEngine;

[System.Serializable]
public class affichagecoeur : MonoBehaviour
{
	public int numerocoeur;

	public void Update () 
	{ 
		lifemanager suivreheros = GameObject.Find("heros").GetComponent<lifemanager>();

		if(suivreheros.nbdevierestante > numerocoeur-1)
		{
			renderer.enabled = true;
		}
		else 
		{
			renderer.enabled = false;
		}
	}
}
