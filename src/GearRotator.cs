/*
 * Spins two gears about their Y axis for the first two seconds after start, then leaves them
 * still. Start runs as a coroutine that moves the situation flag from 1 to 2, and Update reads
 * that flag each frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GearRotator : MonoBehaviour
{
	public GameObject engrenage1;
	public GameObject engrenage2;
	private float situation;
	public GearRotator()
	{
	}

	public IEnumerator Start()
	{
		this.situation = 1f;
		yield return new WaitForSeconds(2f);
		this.situation = 2f;
	}

	public void Update()
	{
		// The rotation is applied per frame, so the spin speed of 5 degrees a frame depends on the
		// frame rate.
		if (this.situation == 1f)
		{
			this.engrenage1.transform.Rotate(0f, -5f, 0f);
			this.engrenage2.transform.Rotate(0f, -5f, 0f);
		}
		if (this.situation == 2f)
		{
			this.engrenage1.transform.Rotate(0f, 0f, 0f);
			this.engrenage2.transform.Rotate(0f, 0f, 0f);
		}
	}

	public void Main()
	{
	}
}
