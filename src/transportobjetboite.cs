/*
 * Drags @object to follow a touch whose ray hits the raya layer. The object is placed at the
 * touch's screen point, half a unit nearer the camera than the world origin's depth. When a touch
 * ends while its ray hits both raya and objettrouve within 100 units, the object's x is set to 9.
 * Its y and z stay where the drag left them.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class transportobjetboite : UnityEngine.MonoBehaviour
{
    public GameObject @object;

    public LayerMask raya;

    public LayerMask objettrouve;

    public GameObject objet;

    public transportobjetboite()
    {
    }

    public virtual void Update()
    {
        Ray rayon;
        RaycastHit impact;
        Vector3 origine;
        Touch[] touches = Input.touches;
        for (int i = 0; i < touches.Length; i++)
        {
            rayon = Camera.main.ScreenPointToRay(touches[i].position);
            if (Physics.Raycast(rayon, out impact, 100, raya))
            {
                Vector3 positionobjet;
                if (touches[i].phase == TouchPhase.Began || touches[i].phase == TouchPhase.Moved)
                {
                    origine = Camera.main.transform.InverseTransformPoint(0, 0, 0);
                    // ScreenToWorldPoint takes z as the distance from the camera, so origine.z -
                    // 0.5 keeps the object half a unit nearer than the world origin's depth.
                    @object.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(touches[i].position.x, touches[i].position.y, origine.z - 0.5f));
                }
                else
                {
                    if (touches[i].phase == TouchPhase.Ended && Physics.Raycast(rayon, out impact, 100, objettrouve))
                    {
                        positionobjet = @object.transform.position;
                        positionobjet.x = 9;
                        @object.transform.position = positionobjet;
                    }
                }
            }
        }
    }
}
