using UnityEngine;
using System.Collections;

public class debutsceneramassefeuille : MonoBehaviour {

//changement de couleur (=condition) pour le début de la scène de ramasser les morceaux de bois
public GameObject testdebutcherche;
public GameObject textescore;

/// <summary>
/// The two-second delay keeps the collecting phase and score text off at the very start of the
/// scene.
/// </summary>
public IEnumerator Start () {
	
	yield return new WaitForSeconds(2);
	
	// Green here is the start condition that scoremanager checks.
	testdebutcherche.renderer.material.color=Color.green;
	textescore.renderer.enabled=true;
}
}
