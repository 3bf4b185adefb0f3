/*
 * Drives the giant rabbit boss. It descends until z reaches -1, then repeats a cycle: a 2 second
 * wait, a 4 or 5 second sideways slide while tilting up to 25 degrees, a tilt back to level, and 4
 * seconds of dropping rabbits through Giant_Rabbit_Fall while bobbing with Giant_Move_Up_Down.
 */
using UnityEngine;

public class Giant_Rabbit : MonoBehaviour {
	
	private float Move_Speed;

	private bool In_Screen=false;

	private bool Want_To_Rotate=false;
	private bool Is_Rotate_And_Move=false;
	private bool Want_To_Shot=false;

	private float Time_To_Move;
	private float Time_To_Stop;

	private float Angle;
	private int Move_Direction;
	private int Target_Angle=25;


	void Start ()
	{
		Move_Speed=0.5f;
	}

	void Update () 
	{
		// Health 200 gives 0, 100 gives 0.5 and 0 gives 1.
		gameObject.GetComponent<Progress_Bar>().Variable_To_Display=(1-gameObject.GetComponent<Enemy_Health>().Health*0.005f);

		rigidbody.GetComponentInChildren<Animation>().CrossFade("Idle");

		if(In_Screen==false)
		{
			rigidbody.transform.Translate(Vector3.down*Move_Speed/8.0f*Time.deltaTime*100.0f);

			if(rigidbody.position.z<=(-1.0f))
			{
				In_Screen=true;

				Want_To_Rotate=true;
				Time_To_Move=Time.time+2.0f;
			
				// Random.Range(0,2) gives 0 or 1, which the next slide maps to -1 or 1.
				Move_Direction=Random.Range(0,2);
			}
		}
		else if(In_Screen==true)
		{
			if(Want_To_Rotate==true&&Time.time>Time_To_Move)
			{

				if(Move_Direction==0)
				{
					Move_Direction=-1;
				}
				else if(Move_Direction==1)
				{
					Move_Direction=1;
				}

				Want_To_Rotate=false;
				Is_Rotate_And_Move=true;

				Target_Angle=25;

				Angle=0;

				Time_To_Stop=Time.time+Random.Range(4,6);

				// Bobbing is off during the slide and comes back on in the shooting phase.
				gameObject.GetComponent<Giant_Move_Up_Down>().enabled=false;
			}

			if(Is_Rotate_And_Move==true)
			{
				if(Time.time<Time_To_Stop)
				{
					// Angle counts the degrees turned, 0.5 a frame each way, so the tilt comes back to 0.
					if(Angle<Target_Angle&&Time.timeScale!=0.0f)
					{
						rigidbody.transform.Rotate(Vector3.forward,Move_Direction*0.5f);
						Angle+=0.5f;
					}
					rigidbody.transform.Translate(Move_Direction*Vector3.left/16.0f*Time.deltaTime*100.0f);
				}
				else if(Angle>0&&Time.timeScale!=0.0f)
				{
					rigidbody.transform.Rotate(Vector3.forward,-Move_Direction*0.5f);
					Angle-=0.5f;
				}
				else if(Angle<=0&&Time.timeScale!=0.0f)
				{
					Want_To_Shot=true;
					Is_Rotate_And_Move=false;
					Time_To_Stop=Time.time+4.0f;
				}
			}
			if(Want_To_Shot==true)
			{
				if(Time.time<Time_To_Stop)
				{
					gameObject.GetComponent<Giant_Rabbit_Fall>().enabled=true;
					gameObject.GetComponent<Giant_Move_Up_Down>().enabled=true;
				}
				else
				{
					gameObject.GetComponent<Giant_Rabbit_Fall>().enabled=false;
					Want_To_Shot=false;

					Want_To_Rotate=true;

					// Directions alternate between slides: -1 becomes 1, and 1 becomes 0, which
					// the next slide maps to -1.
					if(Move_Direction==-1)
					{
						Move_Direction=1;
					}
					else if(Move_Direction==1)
					{
						Move_Direction=0;
					}
				}
			}
		}

		// Whatever the moves above do, the boss stays within x -10..10 and z -1..40.
		rigidbody.position=new Vector3(Mathf.Clamp(rigidbody.position.x,-10.0f,10.0f),rigidbody.position.y,Mathf.Clamp (rigidbody.position.z,-1.0f,40.0f));

	}
}
