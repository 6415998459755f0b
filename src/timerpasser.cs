/*
 * Counts down tempsattente seconds on a button label in the chosen language, keeping the collider
 * off. It then shows the skip message and enables the collider.
 */
using UnityEngine;

public class timerpasser : MonoBehaviour {

public int tempsattente;
public int starttime;
int tempsrestant;
public TextMesh textebouton;
public string messageattente;
public string messageattenteanglais;

public string messagepasser;
public string messagepasseranglais;
public GameObject bouton;

public void Start () {  	
	starttime= (int)Time.time;
    tempsrestant = (int)(tempsattente - (Time.time - starttime));
    bouton.collider.enabled=false;

}

public void Update () {

	// The cast truncates toward zero. With tempsattente 5 and 4.5 s elapsed, (int)0.5 gives 0, and
	// 0 lasts until 6 s, since (int)-0.9 is also 0.
	tempsrestant = (int)(tempsattente - (Time.time - starttime));
	
	if (tempsrestant>0)
	{
    bouton.collider.enabled=false;
	if (PlayerPrefs.GetInt("choixlangue")==2)
    textebouton.text=messageattenteanglais+tempsrestant;
    else if (PlayerPrefs.GetInt("choixlangue")==1)
    textebouton.text=messageattente+tempsrestant;
    }
    
	if (tempsrestant==0) 
	{
	bouton.collider.enabled=true;
	
	if (PlayerPrefs.GetInt("choixlangue")==2)
    textebouton.text=messagepasseranglais;
    else if (PlayerPrefs.GetInt("choixlangue")==1)
    textebouton.text=messagepasser;
	}
}
}
