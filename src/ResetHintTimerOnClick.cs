/*
 * A click restarts the timerpasser on the object named engrenageindice2 by setting its starttime
 * to the current time.
 */
using UnityEngine;

public class ResetHintTimerOnClick : MonoBehaviour
{

	void OnMouseDown()
	{
		timerpasser timerscript = GameObject.Find("engrenageindice2").GetComponent(typeof(timerpasser)) as timerpasser;
		// Time.time is truncated to whole seconds, so 12.7 s stores 12.
		timerscript.starttime = (int)Time.time;
	}
}
