/*
 * Handles a shot on click. It plays the hero's smoke and shot sound, then spends one cartridge
 * from the munitionmanager on the object named "heros". Firing the last cartridge starts
 * rechargementmunition. That coroutine sets statutheros1 to 1 and swaps which colliders take
 * clicks. It refills the count over three seconds and restores everything one second later.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class tiresurobjet : UnityEngine.MonoBehaviour
{
    public GameObject fumeeheros;

    public AudioClip sontireheros;

    public GameObject emetteursontir;

    public Animator animatorheros;

    public GameObject heros;

    public GameObject fondcollider;

    public GameObject boutoncache;

    private float tempsecoule;

    public tiresurobjet()
    {
    }

    public virtual void OnMouseDown()
    {
        fumeeheros.particleSystem.Play();
        emetteursontir.audio.PlayOneShot(sontireheros);
        // With one cartridge left, the count drops straight to 0 and the reload begins. The
        // decrement below then sees 0 and does nothing. When the count is already 0, a click still
        // plays the smoke and sound but changes no count.
        if (GameObject.Find("heros").GetComponent<munitionmanager>().nbdecartoucherestante == 1)
        {
            GameObject.Find("heros").GetComponent<munitionmanager>().nbdecartoucherestante = 0;
            StartCoroutine_Auto(rechargementmunition());
        }
        if (GameObject.Find("heros").GetComponent<munitionmanager>().nbdecartoucherestante > 0)
        {
            GameObject.Find("heros").GetComponent<munitionmanager>().nbdecartoucherestante = GameObject.Find("heros").GetComponent<munitionmanager>().nbdecartoucherestante - 1;
        }
    }

    public virtual void Update()
    {
    }

    public virtual System.Collections.IEnumerator rechargementmunition()
    {
        animatorheros.SetInteger("statutheros1", 1);
        // During the reload, clicks land on fondcollider instead of on the hero or boutoncache.
        // The end of the coroutine switches all three back.
        heros.collider.enabled = false;
        fondcollider.collider.enabled = true;
        boutoncache.collider.enabled = false;
        float duration = 3f;
        tempsecoule = 0;
        while (tempsecoule < 3f)
        {
            // Truncating the lerp makes the count climb in steps. With nbdecartouche set to 6, at
            // 1.5 s the value is 3.5 and becomes 3. The loop stops before the fraction reaches 1,
            // so every value set stays below 7.
            GameObject.Find("heros").GetComponent<munitionmanager>().nbdecartoucherestante = (int)Mathf.Lerp(0, GameObject.Find("heros").GetComponent<munitionmanager>().nbdecartouche + 1, tempsecoule / duration);
            yield return null;
            tempsecoule += Time.deltaTime;
        }
        yield return new WaitForSeconds(1);
        animatorheros.SetInteger("statutheros1", 0);
        heros.collider.enabled = true;
        fondcollider.collider.enabled = false;
        boutoncache.collider.enabled = true;
    }
}
