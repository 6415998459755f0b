/*
 * Shows this heart only while "soldatcourt" has at least numerocoeur lives left, the same rule
 * applied to a different object.
 */
using UnityEngine;

[System.Serializable]
public class affichagecoeur2 : MonoBehaviour
{
	public int numerocoeur;

	public void Update () 
	{ 
		lifemanager suivreheros = GameObject.Find("soldatcourt").GetComponent<lifemanager>();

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
