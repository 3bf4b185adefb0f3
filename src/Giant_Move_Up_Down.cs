/*
 * Bobs the body along its local up axis, 0.4 seconds up then 0.4 seconds down, at 0.02 × 100 = 2
 * units a second, resetting the timer as each phase ends.
 */
using UnityEngine;

public class Giant_Move_Up_Down : MonoBehaviour {

	private float Delay;
	private bool Move_Up=true;
	
	void Start ()
	{
		Delay=Time.time+0.4f;
	}
	
	void Update ()
	{
		if(Move_Up==true)
		{
			if(Time.time<Delay)
			{
				rigidbody.transform.Translate(Vector3.up*0.02f*Time.deltaTime*100.0f);
			}
			else
			{
				Move_Up=false;
				Delay=Time.time+0.4f;
			}
		}
		else if(Move_Up==false)
		{
			if(Time.time<Delay)
			{
				rigidbody.transform.Translate(Vector3.down*0.02f*Time.deltaTime*100.0f);
			}
			else
			{
				Move_Up=true;
				Delay=Time.time+0.4f;
			}
		}
	}
}
