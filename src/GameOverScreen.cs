/*
 * Shows the game-over layer when two marker objects both have a green material colour. Each frame
 * that this holds, it hides the hero and enables the dark background, the restart logo, their
 * colliders and the death text. Nothing here hides them again.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class GameOverScreen : UnityEngine.MonoBehaviour
{
    public GameObject testpartieperdu;

    public GameObject partieencours;

    public GameObject heros;

    public GameObject logorecommencer;

    public GameObject fondfonce;

    public TextMesh textemort;

    public GameOverScreen()
    {
    }

    public virtual void Update()
    {
        if (testpartieperdu.renderer.material.color == Color.green && partieencours.renderer.material.color == Color.green)
        {
            heros.renderer.enabled = false;
            fondfonce.renderer.enabled = true;
            fondfonce.collider.enabled = true;
            logorecommencer.renderer.enabled = true;
            logorecommencer.collider.enabled = true;
            textemort.renderer.enabled = true;
        }
    }
}
