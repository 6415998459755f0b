/*
 * Sets the remaining cartridges to nbdecartouche and redraws the label plus the count every frame.
 * When choixlangue is 2 it uses messageanglais, and when it is 1 it uses message. Any other value
 * leaves the text unchanged.
 */
using UnityEngine;

[System.Serializable]
public class munitionmanager : MonoBehaviour
{
	public int nbdecartouche = 8;
	public int nbdecartoucherestante;

	public string message;
	public string messageanglais;

	public TextMesh textescore;

	// Use this for initialization
	public void Start () 
	{
		nbdecartoucherestante = nbdecartouche;

		if(PlayerPrefs.GetInt("choixlangue") == 2)
		{
			textescore.text = messageanglais + nbdecartoucherestante;
		}
		else if(PlayerPrefs.GetInt("choixlangue") == 1)
		{
			textescore.text = message + nbdecartoucherestante;
		}
	}
	
	// Update is called once per frame
	public void Update () 
	{ 
		if(PlayerPrefs.GetInt("choixlangue") == 2)
		{
			textescore.text = messageanglais + nbdecartoucherestante;
		}
		else if(PlayerPrefs.GetInt("choixlangue") == 1)
		{
			textescore.text = message + nbdecartoucherestante;
		}
	}
}
