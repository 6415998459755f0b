/*
 * Pans this object sideways with a finger drag over a chosen layer. Each frame every touch is
 * raycast up to 100 units against raya. On the first hit, if touch 0 is moving, its horizontal
 * delta times speed and deltaTime moves the object along local x. For example, 20 px × 1 × 0.016 s
 * gives 0.32 units.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class TouchPan : UnityEngine.MonoBehaviour
{
    public LayerMask raya;

    public float speed;

    public TouchPan()
    {
        speed = 1;
    }

    public virtual void Update()
    {
        Ray rayon;
        RaycastHit impact;
        float deplacementx;
        Touch[] touches = Input.touches;
        for (int i = 0; i < touches.Length; i++)
        {
            rayon = Camera.main.ScreenPointToRay(touches[i].position);
            if (Physics.Raycast(rayon, out impact, 100, raya))
            {
                if (Input.touches.Length > 0 && Input.touches[0].phase == TouchPhase.Moved)
                {
                    deplacementx = Input.touches[0].deltaPosition.x * speed * Time.deltaTime;
                    transform.Translate(new Vector3(deplacementx, 0, 0));
                    // The break limits the object to one move per frame, even when several touches
                    // hit.
                    break;
                }
            }
        }
    }
}
