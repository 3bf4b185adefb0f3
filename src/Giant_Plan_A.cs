/*
 * Spawns Iron_Carrot on Start. If the main camera's Camera_Shake has six or fewer swings left,
 * with a finished shake counting as zero, it restarts the shake with six swings.
 */
using UnityEngine;

public class Giant_Plan_A : MonoBehaviour {
	
	public GameObject Iron_Carrot;

	void Start () 
	{
		Instantiate(Iron_Carrot);
		if(GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera_Shake>().Number_Of_Shake - GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera_Shake>().Counter<=6)
		{
			GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera_Shake>().Number_Of_Shake=6;
			GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera_Shake>().Counter=0;
			GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera_Shake>().enabled=true;
		}
	}

	void Update () 
	{
	
	}
}
