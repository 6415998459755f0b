/*
 * On a click, sets the Animator integer transitionbarre to 1 and returns it to 0 after 0.3 s, so a
 * later click can set it again.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class frisemovementhaut : UnityEngine.MonoBehaviour
{
    public Animator animatorbarrebas1;

    public frisemovementhaut()
    {
    }

    public virtual System.Collections.IEnumerator OnMouseDown()
    {
        animatorbarrebas1.SetInteger("transitionbarre", 1);
        yield return new WaitForSeconds(0.3f);
        animatorbarrebas1.SetInteger("transitionbarre", 0);
    }

    public virtual void Update()
    {
    }
}
