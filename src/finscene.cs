using UnityEngine;
using System.Collections;

public class finscene : MonoBehaviour {

//particules feu

public GameObject objetfeu1;
public GameObject objetfeu2;
public GameObject objetfeu3;
public GameObject persodisparait;
public GameObject bulleavant;
public TextMesh textavant;
public GameObject persoapparait;
public GameObject fondflecheavant;
public GameObject fondflecheapres;
public GameObject imagecutscene;
public GameObject bullecutscene;
public TextMesh textcutscene;
public string messagecutscene;
public string messagecutsceneanglais;

/// <summary>
/// Starts the fires and swaps characters straight away, then shows the final image, bubble and text
/// after three seconds.
/// </summary>
public IEnumerator OnMouseDown () {

objetfeu1.particleEmitter.emit=true;		//actionner les particules quand vous cliquez
objetfeu2.particleEmitter.emit=true;
objetfeu3.particleEmitter.emit=true;

// The earlier arrow is hidden and its collider disabled, so this click cannot restart the
// sequence.
persodisparait.renderer.enabled=false;		//persodisparait disparait
bulleavant.renderer.enabled=false;			//bulle du texte disparait
textavant.renderer.enabled=false;			//le texte disparait
fondflecheavant.renderer.enabled=false;		//le fond cliquable disparait
fondflecheavant.collider.enabled=false;		//le collider disparait
persoapparait.renderer.enabled=true;		//persoapparait apparait

yield return new WaitForSeconds(3);					// attente de 3 secondes

imagecutscene.renderer.enabled=true;		//image de fin apparait
bullecutscene.renderer.enabled=true;		//bulle image de fin apparait
textcutscene.renderer.enabled=true;			//texte image de fin apparait

// With no language saved the cutscene text is left as it was.
if (PlayerPrefs.GetInt("choixlangue")==2)	//variation du texte en fonction de l'utilisateur
textcutscene.text=messagecutsceneanglais;
else if (PlayerPrefs.GetInt("choixlangue")==1)
textcutscene.text=messagecutscene;

// The next clickable arrow is enabled only after the final text has been placed.
fondflecheapres.renderer.enabled=true;		//fond cliquable reapparait
fondflecheapres.collider.enabled=true;		// collider réapparait
}
}
