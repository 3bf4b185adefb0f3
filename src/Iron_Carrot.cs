/*
 * Runs the iron carrot boss in two alternating phases. It moves with Rotate_2D on until it reaches
 * z 4 and pauses a second. It then spins about its up axis with Rotate_2D off while dropping
 * Carrot copies from Spawn. Delay holds the next step time for both phases.
 */
using UnityEngine;

public class Iron_Carrot : MonoBehaviour {
	
	private float Move_Speed;
	private float Rotate_Speed;

	private float Delay;
	private float Time_To_End_Rotate;

	private bool In_Screen=false;

	private bool Want_To_Move=true;
	private bool Want_To_Rotate=false;
	private bool Increament_Speed=true;

	public Transform Spawn;
	public GameObject Carrot;
	private float Carrot_Delay;

	private float Rate=0.07f;

	void Start ()
	{
		Rotate_Speed=1.0f;
		Move_Speed=0.5f;
		Delay=0.0f;
		Carrot_Delay=0.0f;
	}

	void Update () 
	{
		gameObject.GetComponent<Progress_Bar>().Variable_To_Display=(1-gameObject.GetComponent<Enemy_Health>().Health*0.005f);

		if(Want_To_Move==true&&Want_To_Rotate==false)
		{
			gameObject.GetComponent<Rotate_2D>().enabled=true;

			rigidbody.transform.Translate(Vector3.forward*Move_Speed/8.0f*Time.deltaTime*100.0f);

			if(rigidbody.position.z<=4.0f&&In_Screen==false)
			{
				In_Screen=true;
				Move_Speed=0;
				Delay=Time.time+1.0f;
			}
			else if(In_Screen==true&&Time.time>Delay)
			{
				Want_To_Move=false;
				Want_To_Rotate=true;
				Rotate_Speed=1.0f;
			}

			if(In_Screen==true)
			{
				rigidbody.position=new Vector3(Mathf.Clamp(rigidbody.position.x,-10.5f,10.5f),rigidbody.position.y,Mathf.Clamp (rigidbody.position.z,-2.0f,4.0f));
			}
			else if(In_Screen==false)
			{
				// Before arriving, x is pinned to 0, so it comes in along the centre line.
				rigidbody.position=new Vector3(Mathf.Clamp(rigidbody.position.x,0.0f,0.0f),rigidbody.position.y,rigidbody.position.z);
			}
		}
		else if(Want_To_Move==false&&Want_To_Rotate==true)
		{

			if(Time.time>Carrot_Delay)
			{
				// No carrots drop once z is -1.5 or lower.
				if(rigidbody.position.z>-1.5f)
				{
					Instantiate(Carrot,Spawn.position,Spawn.rotation);
					Carrot_Delay=Time.time+Random.Range(0.15f,0.25f);
				}
			}

			gameObject.GetComponent<Rotate_2D>().enabled=false;

			if(Time.time>Delay&&Increament_Speed==true)
			{
				// Spin-up multiplies by 1.2 every 0.07 seconds: from 1.0 it passes 7 after 11
				// steps (about 7.43), and the next step sets exactly 7.0 and holds it for the
				// Random.Range(6,7) delay.
				Delay=Time.time+Rate;
				if(Rotate_Speed<7.0f)
				{
					Rotate_Speed*=1.2f;
				}
				else
				{
					Rotate_Speed=7.0f;
					Delay=Time.time+Random.Range(6,7);
					Increament_Speed=false;
				}
			}
			if(Time.time>Delay&&Increament_Speed==false)
			{
				Delay=Time.time+Rate;
				if(Rotate_Speed>0.5f)
				{
					// From 7.0, dividing by 1.2 reaches 0.5 or below after 15 steps, about a
					// second. The boss then moves at Move_Speed 1.0 until the 0.1 to 2 second
					// delay runs out, and spins again.
					Rotate_Speed/=1.2f;
				}
				else
				{
					Rotate_Speed=0.0f;

					gameObject.GetComponent<Rotate_2D>().enabled=true;
					Want_To_Move=true;
					Want_To_Rotate=false;
					Move_Speed=1.0f;
					Increament_Speed=true;
					Delay=Time.time+Random.Range(0.1f,2.0f);
				}
			}

			rigidbody.transform.Rotate(Vector3.up*Rotate_Speed*Time.deltaTime*100.0f);
		}
	}
}
