/*
 * Copies the perso object's position onto this object every frame.
 */
using UnityEngine;

public class FollowPlayer : MonoBehaviour {

public GameObject perso;

public void Start () {

}

public void Update () {
transform.position=perso.transform.position;
}
}
