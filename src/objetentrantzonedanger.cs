/*
 * When a collider enters this trigger, the casque disappears, particles start emitting, a sound
 * plays, a death text appears and a restart collider becomes clickable.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class objetentrantzonedanger : MonoBehaviour {
	public GameObject casque;
	
	public GameObject objetemetteur;
	
	public AudioClip audio1;
	
	public TextMesh textemort;
	
	public GameObject colliderrecommencer;
	
	public virtual void OnTriggerEnter(Collider other) {
		casque.renderer.enabled = false;
		objetemetteur.particleEmitter.emit = true;
		audio.PlayOneShot(audio1);
		textemort.renderer.enabled = true;
		colliderrecommencer.collider.enabled = true;
	}
	
	public virtual void Main() {
	}
	
	public objetentrantzonedanger() {
	}
	
}
