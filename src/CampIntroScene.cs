/*
 * Plays a timed two-image intro and then loads the next scene. Start runs as one coroutine: it
 * fades the cover object out to reveal the first image, swaps to the second image after
 * tempsimage1 seconds, then after tempsimage2 seconds fades the cover back in and, two seconds
 * later, loads levelsuivant. FadeOut and FadeIn change only the alpha of the target's material
 * colour, once per frame, and each keeps its elapsed time in a field that is reset when it starts.
 */
using UnityEngine;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;

[System.Serializable]
public class CampIntroScene : UnityEngine.MonoBehaviour
{
    public GameObject fondfade;

    public GameObject image1;

    public float tempsimage1;

    public GameObject image2;

    public float tempsimage2;

    public AudioClip sonvideo;

    public string levelsuivant;

    private float tempsfadeout;

    private float tempsfadein;

    public CampIntroScene()
    {
        tempsimage1 = 8f;
        tempsimage2 = 8f;
        levelsuivant = "niveau2.6-campshoot";
    }

    public virtual System.Collections.IEnumerator Start()
    {
        // The cover is made visible before its alpha is faded, so it starts opaque over the
        // images.
        fondfade.renderer.enabled = true;
        StartCoroutine_Auto(FadeOut(fondfade));
        audio.PlayOneShot(sonvideo);
        image1.animation.Play("animimage2");
        yield return new WaitForSeconds(tempsimage1);
        image2.renderer.enabled = true;
        StartCoroutine_Auto(FadeOut(image1));
        image2.animation.Play("animimage2");
        yield return new WaitForSeconds(tempsimage2);
        image1.renderer.enabled = false;
        StartCoroutine_Auto(FadeOut(image2));
        StartCoroutine_Auto(FadeIn(fondfade));
        // Two seconds covers the cover's fade-in, which reaches full alpha after one second.
        yield return new WaitForSeconds(2);
        Application.LoadLevel(levelsuivant);
    }

    public virtual void Update()
    {
    }

    public virtual System.Collections.IEnumerator FadeOut(GameObject objetfadeout)
    {
        float duration = 2f;
        tempsfadeout = 0;
        while (tempsfadeout < 2f)
        {
            // Mathf.Lerp clamps its fraction, so alpha goes from 1 to 0 over two seconds; at 0.5 s
            // it is 0.75.
            float alpha = Mathf.Lerp(1f, 0, tempsfadeout / duration);
            Color couleur = objetfadeout.renderer.material.color;
            couleur.a = alpha;
            objetfadeout.renderer.material.color = couleur;
            yield return null;
            tempsfadeout += Time.deltaTime;
        }
    }

    public virtual System.Collections.IEnumerator FadeIn(GameObject objetfadein)
    {
        float duration = 1f;
        tempsfadein = 0;
        while (tempsfadein < 2f)
        {
            // With a duration of 1, alpha reaches 1 at one second and stays there for the loop's
            // remaining second; at 0.5 s it is 0.5.
            float alpha = Mathf.Lerp(0f, 1f, tempsfadein / duration);
            Color couleur = objetfadein.renderer.material.color;
            couleur.a = alpha;
            objetfadein.renderer.material.color = couleur;
            yield return null;
            tempsfadein += Time.deltaTime;
        }
    }
}
