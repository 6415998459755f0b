/*
 * On a click, shows a text message at the bottom for tempsaffichage seconds, but only while
 * conditionavant is green and conditionapres is red. The saved choixlangue preference picks the
 * text: 2 selects messageanglais and 1 selects message.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class messagetemporaire : UnityEngine.MonoBehaviour
{
    public TextMesh textebas;

    public string message;

    public string messageanglais;

    public GameObject conditionavant;

    public GameObject conditionapres;

    public float tempsaffichage;

    public messagetemporaire()
    {
        tempsaffichage = 3;
    }

    public virtual void OnMouseDown()
    {
        if (conditionavant.renderer.material.color == Color.green && conditionapres.renderer.material.color == Color.red)
        {
            StartCoroutine_Auto(affichagemessagebas(tempsaffichage, message));
            if (PlayerPrefs.GetInt("choixlangue") == 2)
            {
                StartCoroutine_Auto(affichagemessagebas(tempsaffichage, messageanglais));
            }
            else
            {
                if (PlayerPrefs.GetInt("choixlangue") == 1)
                {
                    StartCoroutine_Auto(affichagemessagebas(tempsaffichage, message));
                }
            }
        }
    }

    /// <summary>
    /// The parameters are untyped objects, so the text is coerced to string and the time is unboxed
    /// to float. Coroutines started in the same click run up to their first wait at once, so the
    /// text set by the last one is what stays shown. Each coroutine hides the text when its own
    /// timer ends.
    /// </summary>
    public virtual System.Collections.IEnumerator affichagemessagebas(object tempsaffichage, object message)
    {
        textebas.renderer.enabled = true;
        textebas.text = (string)RuntimeServices.Coerce(message, typeof(string));
        yield return new WaitForSeconds(RuntimeServices.UnboxSingle(tempsaffichage));
        textebas.renderer.enabled = false;
    }
}
