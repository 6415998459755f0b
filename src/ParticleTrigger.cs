/*
 * Clicking this object plays a sound and turns the emitter on for two seconds. Start keeps the
 * emitter off until then.
 */
using UnityEngine;
using System.Collections;

public class ParticleTrigger : MonoBehaviour {

public GameObject objetemetteur;
public AudioClip audio1;

public void Start () {
objetemetteur.particleEmitter.emit=false;
}

public IEnumerator OnMouseDown () {
	
objetemetteur.particleEmitter.emit=true;

audio.PlayOneShot(audio1);

yield return new WaitForSeconds(2);

objetemetteur.particleEmitter.emit=false;
}
public void Update () {

}
}
