using UnityEngine;
using System.Collections;

//Script utilisé pour le personnage DK
public class SpeechTrigger : MonoBehaviour 
{
//animation à la fin du tuto
	public TextMesh textebulle; //affichage du texte sans audio
	public string message; 
	public string messageanglais;
	public GameObject bulleperso;
	
	//les conditions qui font que l'animation s'affiche
	public GameObject conditionavant;
	public GameObject conditionapres;
	public float tempsaffichage=3;
	
	public GameObject persopositionachanger;	//personnage à changer de texture lorsque l'animation y est
	public Texture texture1; 					//texture permettant de changer la texture de perso à la volée
	public Texture textureinitiale; 			//texture permettant de revenir à la texture originelle du personnage

	/// <summary>
	/// The speech plays only while conditionavant is green and conditionapres is red, so these
	/// colours act as scene progress flags.
	/// </summary>
	public void OnMouseDown()
	{
		 if (conditionavant.renderer.material.color==Color.green)				//si la condition qui doit être 
		  if (conditionapres.renderer.material.color==Color.red)				//satisfaite, l'est bien
		  {
		   StopAllCoroutines();		// a display still running would close the new one early
		   StartCoroutine(affichageparole(tempsaffichage,message,messageanglais));	//une coroutinefonction est appelée 
		  }
		    								//sous le nom de "affichageparole" et lance les arguments
		    								//de cette fonction
	}
	
	/// <summary>
	/// Arguments arrive as object and are cast back, so tempsaffichage must hold a float and the
	/// messages strings, or the casts throw.
	/// </summary>
	public IEnumerator affichageparole(object tempsaffichage, object message, object messageanglais)		//fonction coroutine
	{
		textebulle.renderer.enabled=true;					//texte et bulle du texte de DK apparaissent
		bulleperso.renderer.enabled=true;					//ici on regarde la langue de l'utilisateur et on change le texte
		// With no language saved (0), the text keeps whatever it held before.
		if (PlayerPrefs.GetInt("choixlangue")==2)			//si sa langue est l'anglais,
		textebulle.text=(string)messageanglais;						//c'est sa langue qui prévaut dans l'animation
		else if (PlayerPrefs.GetInt("choixlangue")==1)		//sinon ou s'il utilise le français,
		textebulle.text=(string)message;							//le français est utilisé
		
		persopositionachanger.renderer.material.mainTexture=texture1;		//changement de l'animation du personnage concerné
		// Clicking again during the wait stops this coroutine and starts another.
		yield return new WaitForSeconds ((float)tempsaffichage);										//temps d'attente avant la fermeture de la bulle et de sa texture
		textebulle.renderer.enabled=false;											//fermeture de la bulle..
		bulleperso.renderer.enabled=false;
		persopositionachanger.renderer.material.mainTexture=textureinitiale;		//puis retour à la texture initiale ..
	}
}
