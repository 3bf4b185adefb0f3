/*
 * Stops the device screen from dimming or sleeping once started.
 */
using UnityEngine;

public class Screen_Never_Sleep : MonoBehaviour {

	void Start ()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	void Update ()
	{
	
	}
}
