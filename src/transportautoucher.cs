/*
 * Drags @object with a touch that lands on the essaidrag layer. While the touch begins or moves,
 * the object is placed at the touch's screen point, half a unit nearer the camera than the world
 * origin's depth. Its x and y are then pinned to 9 and 1, so only its z follows the finger. When
 * the touch ends while its ray also hits the objettrouve layer, x is set to 9.
 */
using UnityEngine;
using Boo.Lang.Runtime;

[System.Serializable]
public class transportautoucher : UnityEngine.MonoBehaviour
{
    public GameObject @object;

    public LayerMask essaidrag;

    public LayerMask objettrouve;

    public GameObject objet;

    public transportautoucher()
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
            if (Physics.Raycast(rayon, out impact, 100, essaidrag))
            {
                Vector3 positionobjet;
                if (touches[i].phase == TouchPhase.Began || touches[i].phase == TouchPhase.Moved)
                {
                    // Maps the world origin into camera space. Its z is the origin's distance
                    // along the camera's forward axis, which is used as the depth for
                    // ScreenToWorldPoint.
                    origine = Camera.main.transform.InverseTransformPoint(0, 0, 0);
                    @object.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(touches[i].position.x, touches[i].position.y, origine.z - 0.5f));
                    positionobjet = @object.transform.position;
                    positionobjet.x = 9f;
                    @object.transform.position = positionobjet;
                    positionobjet = @object.transform.position;
                    positionobjet.y = 1f;
                    @object.transform.position = positionobjet;
                }
                else
                {
                    // Both raycasts must hit within 100 units: the outer one on essaidrag and this
                    // one on objettrouve.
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
