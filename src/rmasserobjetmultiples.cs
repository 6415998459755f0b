using UnityEngine;
using System.Collections;

public class rmasserobjetmultiples : MonoBehaviour {
	//l'objet est cache quand le joueur clique dessus
	public GameObject objetscene;
	//l'objet sert a changer la couleir de l'objet pour que le joueur sache que l'objet est collecte
	public GameObject testobjet;
	//l'objet sert a activer l'emission des particules
	public GameObject objetemetteur;
	//sert a changer la couleur du texte pour que le joueur sache que l'objet est collecte
	public TextMesh texteobjet;
	//met le son de l'objet a ramasse
	public AudioClip audio1;
	
	public void Start(){
	}
	
	/// <summary>
	/// As a coroutine, the handler lets particles emit for 0.4 seconds before stopping. Each tap
	/// replays the sound and restarts the burst, because nothing here stops a second tap.
	/// </summary>
	public System.Collections.IEnumerator OnMouseDown(){
		//cache l'objet clique
		objetscene.renderer.enabled=false;
		//change la couleur de l'objet
		testobjet.renderer.material.color=Color.green;
		//active emission de particules
		objetemetteur.particleEmitter.emit=true;
		//changer couleur du texte apres avec code font: #CC121EFF;
		texteobjet.renderer.material.color=Color.red;
		
		//fait le son associe
		audio.PlayOneShot(audio1);
		//temps du timer de 0.4 seconds
		yield return new WaitForSeconds (0.4f);
		//cache/coupe le system de particule
		objetemetteur.particleEmitter.emit=false;
	}
}
