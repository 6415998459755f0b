/*
 * On click, fades in a plane and plays its animation. After four seconds it plays a sound and
 * fades in a black backdrop. Three seconds later it shows a centred loading texture, records level
 * progress in PlayerPrefs and loads the next scene.
 */
using UnityEngine;
using System.Collections;

public class avantarriveeofficierparlaporte : MonoBehaviour {
public GameObject plan1;
public string levelsuivant="niveau2.3-campcutscene1";
public AudioClip audio1;
public GameObject fondnoir;
public float numeroniveau;

float myTextureWidth = 512;
float myTextureHeight = 512; 
public Texture texturechargement;
int testchargement;

public void Start () {
	// Starts at 2 so OnGUI draws nothing until the click sequence sets it to 1.
	testchargement=2;
}

public IEnumerator OnMouseDown () {

	plan1.renderer.enabled=true;									//plan apparait
	Color couleurplan = plan1.renderer.material.color;
    couleurplan.a=0;								//transparence du plan à 0
	plan1.renderer.material.color=couleurplan;
    plan1.collider.enabled=true;									//collider du plan activé
    
    // FadeIn runs alongside, and this method goes on without waiting for it.
    StartCoroutine(FadeIn(plan1));									//fondu du plan , coroutinefonction
    
    plan1.animation.Play("animplanavance1");
    yield return new WaitForSeconds(4);										//attente
    audio.PlayOneShot(audio1);
    
    fondnoir.renderer.enabled=true;									//arrière-plan noir apparait
	Color couleurnoir = fondnoir.renderer.material.color;
    couleurnoir.a=0;							//transparence du noir à 0
	fondnoir.renderer.material.color=couleurnoir;
    StartCoroutine(FadeIn(fondnoir));								//fondu du noir, coroutinefonction
    
    yield return new WaitForSeconds(3);										//attente
    testchargement=1;
    PlayerPrefs.SetFloat("niveauencours",numeroniveau);
   
    // niveauglobal only rises: a stored 2 with numeroniveau 3 becomes 3, but a stored 4 stays 4.
    if (PlayerPrefs.GetFloat("niveauglobal")<numeroniveau)
    PlayerPrefs.SetFloat("niveauglobal",numeroniveau);
    
    Application.LoadLevel(levelsuivant);							//changer de niveau
}

public void OnGUI()
{
 // On a 1920x1080 screen, the 512 square starts at (704, 284).
 if (testchargement==1)
					//draw texture de chargement au milieu de l'écran
GUI.DrawTexture(new Rect((Screen.width-myTextureWidth)/2,(Screen.height-myTextureHeight)/2, myTextureWidth, myTextureHeight),texturechargement);
}

/// <summary>
/// t is a field, so starting a second FadeIn resets the clock of any FadeIn still running.
/// </summary>
float t;

public IEnumerator FadeIn(GameObject objetfadein)
{
	float duration = 1.0f;
	t = 0;
	while(t < 2){
	Color couleur = objetfadein.renderer.material.color;
	// Lerp clamps its third argument, so at t=0.5 alpha is 0.5, and from one second until t passes
	// 2 it stays at 1.
	couleur.a = Mathf.Lerp(0,1, t/duration);
	objetfadein.renderer.material.color = couleur;
	yield return null;
	t += Time.deltaTime;}
}

}
