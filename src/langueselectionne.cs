/*
 * Every frame, shows cadrefrance when choixlangue is 1 and cadreanglais when it is 2. Any other
 * value, such as the unset default 0, hides both.
 */
using UnityEngine;

public class langueselectionne : MonoBehaviour
{
	
	public GameObject cadrefrance;
	public GameObject cadreanglais;
	
	

	void Update ()
	{
		if (PlayerPrefs.GetInt ("choixlangue") == 1) {
			cadrefrance.renderer.enabled = true;
			cadreanglais.renderer.enabled = false;
		} else if (PlayerPrefs.GetInt ("choixlangue") == 2) {
			cadrefrance.renderer.enabled = false;
			cadreanglais.renderer.enabled = true;
		} else {
			cadrefrance.renderer.enabled = false;
			cadreanglais.renderer.enabled = false;
				
		}
		
	}

}
