/*
 * A click saves numerolangue under the choixlangue key that the language-dependent scripts read.
 */
using UnityEngine;

public class choixlangue : MonoBehaviour
{

	public int numerolangue = 1;


	void OnMouseDown()
	{	
		PlayerPrefs.SetInt ("choixlangue",numerolangue);
	}
	
	
}
