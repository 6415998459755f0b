/*
 * Tracks remaining lives, starting from nbdevie. When the count is exactly 0 while conditionavant
 * is green and conditionapres is red, it marks testmort green. It also turns conditionavant red,
 * so the check fires only once.
 */
using UnityEngine;

[System.Serializable]
public class lifemanager : MonoBehaviour
{
	public int nbdevie = 5;
	public int nbdevierestante;

	public GameObject conditionavant;
	public GameObject conditionapres;

	public GameObject testmort;
	

	// Use this for initialization
	public void Start () 
	{
		nbdevierestante = nbdevie;
	}
	
	// Update is called once per frame
	public void Update () 
	{ 

		if(conditionavant.renderer.material.color == Color.green && conditionapres.renderer.material.color == Color.red && nbdevierestante == 0)
		{
			testmort.renderer.material.color = Color.green;
			
			conditionavant.renderer.material.color = Color.red;
			
		}
	
	}
	
}
