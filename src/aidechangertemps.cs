/*
 * A click sets starttime of the timerpasser on the object named engrenageaide to the current whole
 * second.
 */
using UnityEngine;

public class aidechangertemps : MonoBehaviour
{


	void OnMouseDown()
	{
		timerpasser timerscript = GameObject.Find("engrenageaide").GetComponent(typeof(timerpasser)) as timerpasser;
		timerscript.starttime = (int)Time.time;
	}

}
