using UnityEngine;

/// <summary>
/// At Start, shows every renderer under this object, including its own.
/// </summary>
public class disabledchildrenstart : MonoBehaviour
{



	// Use this for initialization
	void Start ()
	{
			Component[] componentRenderers =  this.GetComponentsInChildren( typeof( Renderer ) );
            foreach( Renderer childRenderer in componentRenderers )
            {
                     childRenderer.enabled = true;
            }
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
