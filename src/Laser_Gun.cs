/*
 * Drives one laser gun through a repeating cycle. It first slides in along local forward until
 * world z reaches 6.7. After that it waits, strafes sideways and bounces between the x clamps,
 * then spawns a Laser_Direction, then a Laser_Shot one second later. It waits three seconds and
 * starts over. The boolean fields act as stages, and each one sets the next one's flag and
 * timestamp.
 */
using UnityEngine;

public class Laser_Gun : MonoBehaviour {
	
	private float Move_Speed;
	private bool Want_To_Move;
	private bool Want_To_Shot;
	private bool In_Screen;
	private bool Moving;
	private bool Shoting;
	private bool Want_To_Move_Again;
	
	private float Time_To_Move;
	private float Time_To_Stop;
	private int Move_Direction;
	private float Time_To_Shot;
	
	public float Min_X_Clamp;
	public float Max_X_Clamp;
	
	public GameObject Laser_Direction;
	public GameObject Laser_Shot;
	
	
	void Start () 
	{
		this.Move_Speed = 0.5f;
	}
	
	
	void Update () 
	{
		if (!this.In_Screen)
		{
			this.rigidbody.transform.Translate(Vector3.forward * this.Move_Speed/8f * Time.deltaTime * 100f);
		   	
			// Snapping z to exactly 6.7 removes any overshoot from the last frame's step.
			if (this.rigidbody.position.z <= 6.7f)
			{
				this.rigidbody.position = new Vector3(this.rigidbody.position.x, this.rigidbody.position.y, 6.7f);
				this.In_Screen = true;
				this.Want_To_Move = true;
			}
		}
		
		else if (this.In_Screen)
		{
			if (this.Want_To_Move)
			{
				float Rand;
				
				// The integer overload with bounds 2 and 3 always returns 2, so the strafe starts
				// two seconds later.
				Rand = Random.Range(2, 3);
				this.Time_To_Move = Time.time + Rand;
				// 0 means right and 1 means left.
				this.Move_Direction = Random.Range(0, 2);
				
				this.Want_To_Move = false;
				this.Moving = true;
				
				// The stop time lies 0.3 to 0.8 seconds after the start time, so each strafe is
				// that long.
				this.Time_To_Stop = Time.time + Random.Range(Rand + 0.3f, Rand + 0.8f);
			}
			
			if (this.Moving && Time.time > this.Time_To_Move)
			{
				if (Time.time <= this.Time_To_Stop)
				{
					if (this.Move_Direction == 0)
					{
						this.rigidbody.transform.Translate(Vector3.right/8f * Time.deltaTime * 100f);
						
						// Reversing at a clamp makes the gun bounce inside the allowed range
						// instead of sticking to the edge.
						if (this.rigidbody.position.x >= this.Max_X_Clamp)
							this.Move_Direction = 1;
					}
					
					else if (this.Move_Direction == 1)
					{
						this.rigidbody.transform.Translate(Vector3.left/8f * Time.deltaTime * 100f);
						
						if (this.rigidbody.position.x <= this.Min_X_Clamp)
							this.Move_Direction = 0;
					}	
				}
				else if (Time.time > this.Time_To_Stop)
				{
					this.Moving = false;
					this.Want_To_Shot = true;
					
					// Time_To_Stop is reused here as the moment to show the aiming laser, one
					// second after stopping.
					this.Time_To_Stop = Time.time + 1f;
				}
			}
			
			if (this.Want_To_Shot && Time.time > this.Time_To_Stop)
			{
				Vector3 Laser_Position;
				
				Laser_Position = new Vector3(0f, 4f, -9.5f);
				
				Instantiate(this.Laser_Direction, this.rigidbody.position + Laser_Position, this.rigidbody.rotation);
				
				this.Want_To_Shot = false;
				this.Shoting = true;
				this.Time_To_Shot = Time.time + 1f;
			}	
			
			if (this.Shoting && Time.time > this.Time_To_Shot)
			{
				Vector3 Laser_Position;
				
				Laser_Position = new Vector3(0f, 2f, -7.5f);
				
				Instantiate(this.Laser_Shot, this.rigidbody.position + Laser_Position, this.rigidbody.rotation);
				
				this.Shoting = false;
				
				this.Want_To_Move_Again = true;
				// Time_To_Move is reused as a three-second cooldown before the next strafe is
				// planned.
				this.Time_To_Move = Time.time + 3f;
			}
			
			if (this.Want_To_Move_Again && Time.time > this.Time_To_Move)
			{
				this.Want_To_Move_Again = false;
				this.Want_To_Move = true;
			}
		}
		
		// The clamp runs every frame, including during the slide-in, so x never leaves Min_X_Clamp
		// to Max_X_Clamp.
		this.rigidbody.position = new Vector3(Mathf.Clamp(this.rigidbody.position.x, this.Min_X_Clamp, this.Max_X_Clamp), 
										 this.rigidbody.position.y,
										 this.rigidbody.position.z);
	}
}
