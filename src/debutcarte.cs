using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// Opening sequence of the map scene: black fades out, then after one second the bubble appears and
/// a second image fades in.
/// </summary>
[Serializable]
public class debutcarte : MonoBehaviour
{
	//ce script permet d'effectuer il ou les effets de fondu lorsqu'on arrive sur cette scene
	
	
	
	// on declare tous les objets necessaires, publics afin de pouvoir les rentrer dans unity
	public GameObject fondnoir;
	public GameObject image1;
	public GameObject image2;
	public GameObject flechesuivant;
	public GameObject bulle;
	public TextMesh textebulle;
	//on declare une variable pour stocker le message francais
	public string message;
	//on declare une variable pour stocler le message anglais
	public string messageanglais;
	/// <summary>
	/// Shared by every FadeOut or FadeIn running on this component, so two overlapping fades of the
	/// same kind would advance one counter together.
	/// </summary>
	private float t;
	private float u;
	//on utilise la fonction start en coroutine pour pouvoir utiliser la fonction WaitForSeconds(). Elle permet de creer une latence entre 2 actions.
	public virtual IEnumerator Start()
	{
	//l'objet fondnoir est de base desactive mais afin de faire l'effet il faut l'activer depuis le script
		fondnoir.renderer.enabled = true;
		//on active l'effet de fondu sur l'objet fondnoir
		StartCoroutine(FadeOut( fondnoir));
		//on rend le premier image visible
		image1.renderer.enabled = true;
		//on creer une pause de 1seconde avant de continuer
		yield return new WaitForSeconds(1);
		//on rend visibles 3 objets et on rend la fleche cliquable
		bulle.renderer.enabled = true;
		this.flechesuivant.renderer.enabled = true;
		this.flechesuivant.collider.enabled = true;
		textebulle.renderer.enabled = true;
		//on recupere la variable choixlanguege afin de savoir si on a choisi l'anglais
		// Language values other than 2 or 1 keep the bubble's existing text.
		if(PlayerPrefs.GetInt("choixlangue") == 2)
		{
		//on change le texte de la bulle avec le message anglais que l'on a declare tout en haut
			textebulle.text=messageanglais;
		}
		//sinon on recupere la variable choixlanguege afin de savoir si on a choisi le francais
		else
		{
			if(PlayerPrefs.GetInt("choixlangue") == 1)
			{
			//on change le texte de la bulle avec le message francais que l'on a declare tout en haut
				textebulle.text=message;
			}
		}
		//on met l'alpha du second image a 0 puis on active son renderer pour le rendre visible
		Color couleurimage2 = image2.renderer.material.color;
		// Alpha must be zeroed before enabling the renderer, otherwise the image flashes at full
		// opacity for one frame before FadeIn starts.
		couleurimage2.a = 0;
		image2.renderer.material.color = couleurimage2;
		image2.renderer.enabled = true;
		//on active l'effet de fondu
		StartCoroutine(FadeIn(image2));
	}
	//on utilise une IEnumerator pour permettre une fonction sequence avec des intervalles de temps precis (voir plus loin)
	public virtual IEnumerator FadeOut(GameObject objetfadeout)
	{
	//on estime le temps que durera l'effet de fondu
		float duration= 1f;
		//on calcule l'avancement de l'effet de fondu
		for(t = 0; t < 2f; t += Time.deltaTime)
		{
		//on change l'alpha de la couleur de l'objet pour l'effet de fondu
			Color couleur = objetfadeout.renderer.material.color;
			// The loop runs 2 seconds but the duration is 1, so alpha reaches 0 at t = 1 and Lerp
			// holds it clamped there for the remaining second.
			couleur.a = Mathf.Lerp(1f, 0, t/duration);
			objetfadeout.renderer.material.color = couleur;
			yield return null;
		}
	}
	//effet de fondu pour l'apparition
	public virtual IEnumerator FadeIn(GameObject objetfadein)
	{
		float duration= 1f;
		for(u = 0; u < 2f; u += Time.deltaTime)
		{
			Color couleur = objetfadein.renderer.material.color;
			// Same clamping: alpha reaches 1 at u = 1; for example at u = 0.5 it is 0.5.
			couleur.a = Mathf.Lerp(0, 1f, u/duration);
			objetfadein.renderer.material.color = couleur;
			yield return null;
		}
	}
}
