/*
 * Drives a boss that drifts along its local up axis, waits 4 seconds, then cycles between sideways
 * moves and bursts of Rabbit copies fired from Spawn. Its position is clamped each frame and its y
 * pinned.
 */
using UnityEngine;

public class Hat_Bat : MonoBehaviour
{
	private bool Can_Move=true;
	private float Move_Speed;
	private float Delay;
	private float Delay_Move;
	private int Move_Dir;
	private float Time_To_Can_Move;
	public GameObject Rabbit;
	public Transform Spawn;
	private bool Can_Shot;
	private float Shot_Time;
	private float Shot_Delay;

	void Start () 
	{
		Move_Speed=0.5f;
		Delay=Time.time+4.0f;
		Delay_Move=0.0f;
	}

	void Update ()
	{
		gameObject.GetComponent<Progress_Bar>().Variable_To_Display=(1-gameObject.GetComponentInChildren<Enemy_Health>().Health*0.005f);

		gameObject.GetComponentInChildren<Animation>().CrossFadeQueued("Idle");

		rigidbody.transform.Translate(Vector3.up*Move_Speed/8.0f*Time.deltaTime*100.0f);

		if(Time.time>Delay&&Can_Move==true)
		{
			Delay_Move=Time.time+Random.Range(0.5f,2.5f);
			Can_Move=false;
		}

		if(Can_Move==false)
		{
			if(Time.time<=Delay_Move)
			{
				if(Time.time>Time_To_Can_Move)
				{
					rigidbody.transform.Translate(Move_Dir*Vector3.right*Move_Speed/8.0f*Time.deltaTime*100.0f);
				}
				else
				{
					int Rand=Random.Range(1,3);
					if(Rand==1)
					{
						Move_Dir=1;
					}
					else if(Rand==2)
					{
						Move_Dir=-1;
					}
				}
			}
			else
			{
				gameObject.GetComponentInChildren<Animation>().Play("Active");
				// Each cycle lasts 5 to 7 seconds. While Time_To_Can_Move is still ahead, for the
				// first 1 to 3 seconds, a direction is drawn every frame, and the last draw is
				// used for the final 4 seconds of movement.
				Delay_Move=Time.time+Random.Range(5,8);

				Time_To_Can_Move=Delay_Move-4.0f;

				Can_Shot=true;
				Shot_Time=Time.time+2.0f;
			}
		}
		if(Can_Shot==true&&Time.time>Shot_Time)
		{
			if(Time.time>Shot_Delay)
			{
				Instantiate(Rabbit,Spawn.position,Spawn.rotation);
				Shot_Delay=Time.time+Random.Range(0.05f,0.25f);
			}
			// The cutoff is drawn again each frame between one and two seconds after Shot_Time, so
			// a burst ends somewhere in that span.
			if(Time.time>Random.Range(Shot_Time+1,Shot_Time+2))
			{
				Can_Shot=false;
			}
		}
	
		rigidbody.position=new Vector3(Mathf.Clamp(rigidbody.position.x,-7.0f,15.0f),Mathf.Clamp(rigidbody.position.y,-1.153489f,-1.153489f),Mathf.Clamp (rigidbody.position.z,1.0f,40.0f));
	}
}
