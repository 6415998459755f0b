/*
 * Turns this object's material green once both test objects are green, acting as a combined flag.
 * Nothing here turns it back.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class objetsnecessaireramasse : UnityEngine.MonoBehaviour
{
    public GameObject testobjet1;

    public GameObject testobjet2;

    public objetsnecessaireramasse()
    {
    }

    public virtual void Update()
    {
        if (testobjet1.renderer.material.color == Color.green && testobjet2.renderer.material.color == Color.green)
        {
            renderer.material.color = Color.green;
        }
    }
}
