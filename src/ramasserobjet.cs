/*
 * Picks up a scene object on click. It hides the object and turns off its collider, shows the
 * item's texture in an inventory slot, and fills the test box. It also sets the progress marker
 * green, which other scripts check as their condition. A short particle burst and a sound
 * accompany the pickup.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ramasserobjet : MonoBehaviour
{
	public GameObject objetscene;
	public GameObject emplacementinventaire;
	public Texture objetinventaire;
	public GameObject casetestinventaire;
	public Texture dedanscasetestinventaire;
	public GameObject testpassage;
	public GameObject objetemetteur;
	public AudioClip audio1;
	public ramasserobjet()
	{
	}

	public void Start()
	{
		// The emitter starts off, so particles appear only during the pickup burst.
		this.objetemetteur.particleEmitter.emit = false;
	}

	public IEnumerator OnMouseDown()
	{
		this.objetscene.renderer.enabled = false;
		this.emplacementinventaire.renderer.enabled = true;
		this.emplacementinventaire.collider.enabled = false;
		this.emplacementinventaire.renderer.material.mainTexture = this.objetinventaire;
		this.casetestinventaire.renderer.enabled = true;
		this.casetestinventaire.collider.enabled = true;
		this.casetestinventaire.renderer.material.mainTexture = this.dedanscasetestinventaire;
		this.testpassage.renderer.material.color = Color.green;
		this.objetscene.collider.enabled = false;
		this.objetemetteur.particleEmitter.emit = true;
		this.audio.PlayOneShot(this.audio1);
		// Particles are emitted for 0.4 seconds of the coroutine and then stop.
		yield return new WaitForSeconds(0.4f);
		this.objetemetteur.particleEmitter.emit = false;
	}

	public void Update()
	{
	}

	public void Main()
	{
	}
}
