/*
 * On a click, and only while conditionavant is green and conditionapres is red, reveals the
 * indicator of the first objetN that is still visible. It checks objet1 through objet5 in order.
 * Each click shows at most one indicator, and if none of the five objects is visible nothing
 * changes.
 */
using UnityEngine;

public class aiderecherche1 : MonoBehaviour
{
	public GameObject conditionavant; 
	public GameObject conditionapres;
	public GameObject objet1;
	public GameObject objet2 ;
	public GameObject objet3 ;
	public GameObject objet4 ;
	public GameObject objet5 ;
	public GameObject indicobjet1 ;
	public GameObject indicobjet2 ;
	public GameObject indicobjet3 ;
	public GameObject indicobjet4 ;
	public GameObject indicobjet5  ;



	void OnMouseDown()
	{
		if (conditionavant.renderer.material.color == Color.green && conditionapres.renderer.material.color == Color.red)
		{

				// Example: with objet1 hidden and objet2 visible, only indicobjet2 is shown,
				// whatever the state of objet3 to objet5.
				if(objet1.renderer.enabled)
				{
					indicobjet1.renderer.enabled = true;
				}
				else if (objet2.renderer.enabled)
				{
					indicobjet2.renderer.enabled = true;
				}
				else if(objet3.renderer.enabled)
				{
					indicobjet3.renderer.enabled = true;
				}
				else if(objet4.renderer.enabled)
				{
					indicobjet4.renderer.enabled = true;
				}
				else if(objet5.renderer.enabled)
				{
					indicobjet5.renderer.enabled = true;
				}

		}
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
