/*
 * Plays a timed intro and then opens the next level. Start first hides the fade plane, the village
 * and five text meshes by zeroing their alpha. It then fades the texts in one per second at 1, 2,
 * 3, 4 and 5 seconds. At 8 seconds the camera dolly and village fade begin, at 13 the black plane
 * fades in, and at 15 level progress is saved and the next scene loads. Each fade coroutine keeps
 * its own timer field, so overlapping fades must not reuse the same coroutine.
 */
using UnityEngine;
using System.Collections;

public class introvillage : MonoBehaviour {

public GameObject fondnoirfade;
public GameObject villagecomplet;
public TextMesh textedate;
public TextMesh texteheure;
public TextMesh textelieu;
public TextMesh textetocsin;
public TextMesh textetitre;
public string levelsuivant="jeu";
public GameObject emptycamera;
private float myTextureWidth=512;
private float myTextureHeight=512;
public Texture texturechargement;
public float numeroniveau;
private int testchargement;
private float postioncamerainitialez;
private float t;
private float u;
private float v;
private float w;


	IEnumerator Start () {
		testchargement=2;
		fondnoirfade.renderer.enabled=true;
		Color alpha=fondnoirfade.renderer.material.color;
		alpha.a=0;
		fondnoirfade.renderer.material.color=alpha;

		villagecomplet.renderer.enabled=true;
		Color alpha1=villagecomplet.renderer.material.color;
		alpha1.a=0;
		villagecomplet.renderer.material.color=alpha1;

		Color alpha2=textedate.renderer.material.color;
		alpha2.a=0;
		textedate.renderer.material.color=alpha2;

		Color alpha3=texteheure.renderer.material.color;
		alpha3.a=0;
		texteheure.renderer.material.color=alpha3;

		Color alpha4=textelieu.renderer.material.color;
		alpha4.a=0;
		textelieu.renderer.material.color=alpha4;

		Color alpha5=textetitre.renderer.material.color;
		alpha5.a=0;
		textetitre.renderer.material.color=alpha5;

		Color alpha6=textetocsin.renderer.material.color;
		alpha6.a=0;
		textetocsin.renderer.material.color=alpha6;
		// The starting z is captured before any movement, because Fadecamera measures its whole
		// travel from this value.
		postioncamerainitialez=emptycamera.transform.position.z;
		

		yield return new WaitForSeconds(1);
		StartCoroutine(FadeInText(textedate));
		yield return new WaitForSeconds(1);
			// Forces the date text to full opacity at the 2-second mark. Its FadeInText is still
			// running until 3 seconds and keeps writing its own lerped alpha each frame.
			Color alpha8=textedate.renderer.material.color;
			alpha8.a=1.0f;
			textedate.renderer.material.color=alpha8;
		
		// The texts alternate between FadeInText (timer v) and FadeInText2 (timer w) because each
		// fade lasts 2 seconds but the next one starts after 1. The hour text's fade runs from 2
		// to 3 seconds alongside the date text's fade on v.
		StartCoroutine(FadeInText2(texteheure));
		yield return new WaitForSeconds(1);
		StartCoroutine(FadeInText(textelieu));
		yield return new WaitForSeconds(1);
		StartCoroutine(FadeInText2(textetocsin));
		yield return new WaitForSeconds(1);
		StartCoroutine(FadeInText(textetitre));
		yield return new WaitForSeconds(3);
		StartCoroutine(Fadecamera (emptycamera));
		StartCoroutine(FadeIn(villagecomplet));
		yield return new WaitForSeconds(5);
		// The village fade on timer u ended 3 seconds earlier, so reusing FadeIn here does not cut
		// it short.
		StartCoroutine(FadeIn(fondnoirfade));

		yield return new WaitForSeconds(2);
		testchargement=1;
		PlayerPrefs.SetFloat("niveauencours", numeroniveau);
		// Keeps niveauglobal at the highest level reached. A missing key reads as 0, so the first
		// run stores any positive level number.
		if(PlayerPrefs.GetFloat("niveauglobal") <numeroniveau)PlayerPrefs.SetFloat("niveauglobal", numeroniveau);
		Application.LoadLevel(levelsuivant);


	}

	void Update () {
	}
	
	 IEnumerator Fadecamera(GameObject fadecamera){
		var duration = 8.0f;
		t=0.0f;
		while(t<8.0f){
			// The object moves 5 units along z over 8 seconds, for example the start plus 2.5 at
			// t=4. The scene loads 7 seconds after this starts.
			float a= Mathf.Lerp(postioncamerainitialez, postioncamerainitialez+5, t / duration);
			Vector3 camerpos=fadecamera.transform.position;
			camerpos.z=a;
			fadecamera.transform.position=camerpos;
			yield return null;
			t += Time.deltaTime;
		}
	}

	IEnumerator FadeIn(GameObject objetfadein){
		var duration = 2.0f;
		u=0.0f;
		while(u<2.0f){
			float a= Mathf.Lerp(0, 1.0f, u / duration);
			Color alpha=objetfadein.renderer.material.color;
			alpha.a=a;
			objetfadein.renderer.material.color=alpha;
			yield return null;
			u += Time.deltaTime;
		}
	}

	IEnumerator FadeInText(TextMesh textefadein){
		var duration = 2.0f;
		v=0.0f;
		while(v<2.0f){
			float a= Mathf.Lerp(0, 1.0f, v / duration);
			Color alpha=textefadein.renderer.material.color;
			alpha.a=a;
			textefadein.renderer.material.color=alpha;
			yield return null;
			v += Time.deltaTime;
		}
	}

	IEnumerator FadeInText2(TextMesh textefadein){
		var duration = 2.0f;
		w=0.0f;
		while(w<2.0f){
			float a= Mathf.Lerp(0, 1.0f, w / duration);
			Color alpha=textefadein.renderer.material.color;
			alpha.a=a;
			textefadein.renderer.material.color=alpha;
			yield return null;
			w += Time.deltaTime;
		}
	}



	/// <summary>
	/// Draws the 512x512 loading texture centred on screen once the loading flag is 1.
	/// </summary>
	void OnGUI(){
		if(testchargement==1){
			GUI.DrawTexture(new Rect((Screen.width - myTextureWidth)/2,
				(Screen.height - myTextureHeight)/2,
				myTextureWidth,myTextureHeight), texturechargement);}

	}
} // fin
