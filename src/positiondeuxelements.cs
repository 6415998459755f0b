using UnityEngine;


/// <summary>
/// Shows test once obj sits exactly on caseobj.
/// </summary>
public class positiondeuxelements : MonoBehaviour {

public GameObject obj;
public GameObject caseobj;
public GameObject test;
	
	// Use this for initialization
	void Start () {
		
	test.renderer.enabled = false;
	}
	
	// Update is called once per frame
	void Update ()
	
	{
		// The Vector3 comparison allows only a tiny error, so obj must be snapped onto the slot,
		// not just close to it.
		if (obj.transform.position == caseobj.transform.position)
			test.renderer.enabled=true;
	}
	}
