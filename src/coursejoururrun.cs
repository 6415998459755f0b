using UnityEngine;

public class coursejoururrun : MonoBehaviour {
	public float vitessejoueur=6.0f;
	public bool ausol=false;
	public GameObject boutonjump;
	public LayerMask GroundLayers;
	public GameObject testausol;
	public float distToGround;
	 /// <summary>
	 /// Casts a ray straight down, reaching 0.1 units beyond distToGround.
	 /// </summary>
	 bool IsGrounded(){
		return Physics.Raycast(transform.position,-Vector3.up, distToGround+0.1f);
	}

	void Start () {
		ausol=false;
	}

	void Update () {
		// Checked every frame, so the runner counts as grounded only while the ground is below it.
		ausol=IsGrounded();
		if(ausol==true){testausol.renderer.material.color=Color.green;}
	}

	void FixedUpdate(){
		// Moves right at vitessejoueur units per second regardless of physics.
		transform.Translate(vitessejoueur*Time.deltaTime,0,0);
		if(ausol==true&&GameObject.Find("boutonjump").GetComponent<JumpButton>().jumpok==true){
			rigidbody.AddForce(0,10,0);}
	}
}
