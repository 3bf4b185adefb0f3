using UnityEngine;

public class Rabbit_Fly_In_Main_Menu : MonoBehaviour {


	// Use this for initialization
	void    Start () 
	{
		
	}
	
	// Update is called once per frame
	void    Update () 
	{
		// Moves one twelfth of a unit upward every frame, so the speed follows the frame rate.
		rigidbody.transform.Translate(Vector3.up / 12);
		rigidbody.GetComponentInChildren<Animation>().CrossFade("Idle");
	}
}
