/*
 * Plays a timed battle cutscene, then records progress and loads the next scene. Start is one
 * coroutine. It fades the cover out and fades the three images out in turn. It plays the whistle,
 * battle and explosion sounds, and at the explosion it emits particles and hides the hero. It then
 * fades the cover back in. With the default times the explosion comes at 12 s and the level loads
 * at 22 s. It saves niveauencours and raises niveauglobal only if the stored value is lower. OnGUI
 * shows the centred loading texture once testchargement is 1.
 */
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class scenebatailleverdun : UnityEngine.MonoBehaviour
{
	public GameObject fondfade;

	public GameObject image1;

	public float tempsimage1;

	public GameObject image2;

	public float tempsimage2;

	public GameObject image3;

	public float tempsimage3;

	public float tempsavantexplosion;

	public AudioClip sonsifflet;

	public AudioClip sonbataille;

	public AudioClip sonexplosion;

	public GameObject emetteurparticule;

	public GameObject heros;

	public float numeroniveau;

	public Texture texturechargement;

	private float myTextureWidth;

	private float myTextureHeight;

	public string levelsuivant;

	private float tempsfadeout;

	private float tempsfadein;

	private int testchargement;

	public scenebatailleverdun()
	{
		tempsimage1 = 4f;
		tempsimage2 = 2f;
		tempsimage3 = 4f;
		tempsavantexplosion = 4f;
		myTextureWidth = 512f;
		myTextureHeight = 512f;
		levelsuivant = "niveau1.0-intro";
	}

	public virtual IEnumerator Start()
	{
		fondfade.renderer.enabled = true;
		StartCoroutine_Auto(FadeOut(fondfade));
		// testchargement stays 2 during the cutscene, so OnGUI draws nothing until the final step.
		testchargement = 2;
		yield return new WaitForSeconds(tempsimage1);
		StartCoroutine_Auto(FadeOut(image1));
		// tempsimage2 is reused for several gaps. The whistle plays 2 s after image1 starts
		// fading, image2 fades 2 s after that, and the particle burst lasts 2 s.
		yield return new WaitForSeconds(tempsimage2);
		audio.PlayOneShot(sonsifflet);
		yield return new WaitForSeconds(tempsimage2);
		StartCoroutine_Auto(FadeOut(image2));
		audio.PlayOneShot(sonbataille);
		yield return new WaitForSeconds(tempsavantexplosion);
		audio.PlayOneShot(sonexplosion);
		emetteurparticule.particleEmitter.emit = true;
		heros.renderer.enabled = false;
		yield return new WaitForSeconds(tempsimage2);
		emetteurparticule.particleEmitter.emit = false;
		StartCoroutine_Auto(FadeOut(image3));
		// tempsimage1 is reused here as the pause between image3 fading and the cover fading back
		// in.
		yield return new WaitForSeconds(tempsimage1);
		StartCoroutine_Auto(FadeIn(fondfade));
		yield return new WaitForSeconds(tempsimage3);
		testchargement = 1;
		PlayerPrefs.SetFloat("niveauencours", numeroniveau);
		if (PlayerPrefs.GetFloat("niveauglobal") < numeroniveau)
		{
			PlayerPrefs.SetFloat("niveauglobal", numeroniveau);
		}
		Application.LoadLevel(levelsuivant);
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		if (testchargement == 1)
		{
			GUI.DrawTexture(new Rect((Screen.width - myTextureWidth) / 2f, (Screen.height - myTextureHeight) / 2f, myTextureWidth, myTextureHeight), texturechargement);
		}
	}

	public virtual IEnumerator FadeOut(GameObject objetfadeout)
	{
		float duration = 2f;
		tempsfadeout = 0;
		while (tempsfadeout < 2f)
		{
			// Alpha falls from 1 to 0 over two seconds; at 1 s it is 0.5.
			float alpha = Mathf.Lerp(1f, 0, tempsfadeout / duration);
			Color couleur = objetfadeout.renderer.material.color;
			couleur.a = alpha;
			objetfadeout.renderer.material.color = couleur;
			yield return null;
			tempsfadeout += Time.deltaTime;
		}
	}

	public virtual IEnumerator FadeIn(GameObject objetfadein)
	{
		float duration = 1f;
		tempsfadein = 0;
		while (tempsfadein < 2f)
		{
			// Alpha reaches 1 after one second and holds there until the loop's two seconds end.
			float alpha = Mathf.Lerp(0f, 1f, tempsfadein / duration);
			Color couleur = objetfadein.renderer.material.color;
			couleur.a = alpha;
			objetfadein.renderer.material.color = couleur;
			yield return null;
			tempsfadein += Time.deltaTime;
		}
	}
}
