using UnityEngine;
using System.Collections;

public class scriptflechedeplacement : MonoBehaviour {

public Texture texture1;		//texture lors du début de la coroutine 
public Texture texture2;		//textures suivantes ..
public Texture texture3;
public Texture texture4;

public float starttime; 

public void Start ()
 {
	starttime=Time.time;	
 }

/// <summary>
/// Restarts the arrow animation every two seconds, and each cycle takes 0.9 seconds.
/// </summary>
public void Update () {

// Until the coroutine resets starttime, every frame past two seconds starts another coroutine, so
// several may overlap briefly.
if (Time.time - starttime > 2 )		//si le temps écoulé entre le début du jeu et maintenant
{										//est supérieur à 2 , coroutine()
		StartCoroutine(animationfleche(texture1,texture2,texture3));
		//appel de la coroutine
		//avec "textures" en argument
}
}

public IEnumerator animationfleche(object texture1, object texture2, object texture3)
{
starttime=Time.time;					//on remarque le temps début du jeu
renderer.material.mainTexture=(Texture)texture1;	//changement de la texture ..
yield return new WaitForSeconds (0.2f);				//attente de 0.2 secondes ..
renderer.material.mainTexture=(Texture)texture2;	//changement de la texture
yield return new WaitForSeconds (0.2f);				//attente de 0.2 secondes..
renderer.material.mainTexture=(Texture)texture3;	//changement de la texture
yield return new WaitForSeconds (0.5f);				//attente de 0.5 secondes..
// texture4 is read from the field, not passed in like the other three.
renderer.material.mainTexture=texture4;	//change. de la texture ..
// Resetting here makes the two seconds count from the end of the cycle.
starttime=Time.time;					//.. on remarque le temps du début du jeu
}
}
