/*
 * Runs a repeating bombardment effect. The fire and smoke emitters stay off for tempsentrebombe
 * seconds, then emit for 0.2 s while one of three explosion clips plays. Start is a coroutine that
 * cycles through the three clips in turn. With the default gap of one second, one cycle lasts 3 ×
 * 1.2 = 3.6 s.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class bobardement2 : UnityEngine.MonoBehaviour
{
    public GameObject emetteurfeu;

    public GameObject emetteurfumee;

    public AudioClip bombeaudio;

    public AudioClip bombeaudio2;

    public AudioClip bombeaudio3;

    public float tempsentrebombe;

    private int bombing;

    public bobardement2()
    {
        tempsentrebombe = 1f;
        bombing = 1;
    }

    public virtual System.Collections.IEnumerator Start()
    {
        bombing = 1;
        // The loop ends only when bombing is not 1. This class only ever assigns 1, so the cycle
        // repeats for as long as the coroutine runs.
        while (bombing == 1)
        {
            // Both emitters are switched off first, so the wait before the first blast shows no
            // fire or smoke.
            emetteurfeu.particleEmitter.emit = false;
            emetteurfumee.particleEmitter.emit = false;
            yield return new WaitForSeconds(tempsentrebombe);
            emetteurfeu.particleEmitter.emit = true;
            emetteurfumee.particleEmitter.emit = true;
            audio.PlayOneShot(bombeaudio);
            yield return new WaitForSeconds(0.2f);
            emetteurfeu.particleEmitter.emit = false;
            emetteurfumee.particleEmitter.emit = false;
            yield return new WaitForSeconds(tempsentrebombe);
            emetteurfeu.particleEmitter.emit = true;
            emetteurfumee.particleEmitter.emit = true;
            audio.PlayOneShot(bombeaudio2);
            yield return new WaitForSeconds(0.2f);
            emetteurfeu.particleEmitter.emit = false;
            emetteurfumee.particleEmitter.emit = false;
            yield return new WaitForSeconds(tempsentrebombe);
            emetteurfeu.particleEmitter.emit = true;
            emetteurfumee.particleEmitter.emit = true;
            audio.PlayOneShot(bombeaudio3);
            yield return new WaitForSeconds(0.2f);
            emetteurfeu.particleEmitter.emit = false;
            emetteurfumee.particleEmitter.emit = false;
        }
    }

    public virtual void Update()
    {
    }
}
