/*
 * Spins a sky object about its forward axis and changes its speed in 0.1-second steps. With
 * Set_Blur_Sky set, it speeds up to 1, grows the Flame particles, plays the rocket sound once and
 * spawns Sky_Blur. Two seconds later it moves the blur clone up, sets the Music_Player gift-music
 * flags and destroys itself. With Set_Sky_Speed set instead, it slows down to 0.05 and shrinks the
 * flame.
 */
using UnityEngine;

public class Rotate_Sky : MonoBehaviour {
	
	public GameObject Sky_Blur; 
	
	public GameObject Rocket_On_Sound;
	
	private float Time_To_Play_Sound;
	
	
	public float Speed;
	
	public bool Set_Blur_Sky;
	
	public bool Set_Sky_Speed;
	
	
	
	
	
	private bool Sound_Play = true;
	
	
	
	
	
	
	
	
	
	
	private bool Can_Destroy;
	
	private bool Set_Time = true;
	
	private float Delay;
	
	private float Time_To_Destroy = 2f;
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		if(!Set_Blur_Sky)
		{
			if(Set_Sky_Speed)
			{
				if(Time.time > Delay)
				{
					if(Speed > 0.05f)
					{
						// Dividing by 1.125 each tick mirrors the speed-up curve, and the flame
						// shrinks by 1.02 at the same time.
						Speed /= 1.125f;
						
						if(GameObject.Find("Flame") != null)
						{
							GameObject.Find("Flame").GetComponent<ParticleSystem>().startSize /= 1.02f;
						}
						
						Delay = Time.time + 0.1f;
						
						
						
					}
					else
					{
						Speed = 0.05f;
						
						if(GameObject.Find("Flame") != null)
						{
							GameObject.Find("Flame").GetComponent<ParticleSystem>().startSize = 1.5f;
						}
						
						Set_Sky_Speed = false;
						
						Sound_Play = true;
						
						
					}
				}
			}
		}
		else
			if(Time.time > Delay)
		{
			if(Set_Time)
			{
				// Set_Time is never set back to true, so the sound delay counts from the first
				// speed-up tick only.
				Time_To_Play_Sound = Time.time + 1.2f;
				
				Set_Time = false;
			}
			
			
			if(Speed < 1f)
			{
				// For example, starting from 0.05, 26 multiplications reach about 1.07, so the
				// clamp branch runs on the next tick, roughly 2.7 s in.
				Speed *= 1.125f;
				
				if(GameObject.Find("Flame") != null)
				{
					GameObject.Find("Flame").GetComponent<ParticleSystem>().startSize *= 1.02f;
				}
				
				if(Sound_Play)
					if(Time.time > Time_To_Play_Sound)
				{
					if(GameObject.FindGameObjectWithTag("Player") != null)
					{
						Instantiate(Rocket_On_Sound);
					}
					
					Sound_Play = false;
				}
				
				Delay = Time.time + 0.1f;
			}
			else
			{
				Speed = 1f;
				if(GameObject.Find("Flame") != null)
				{
					GameObject.Find("Flame").GetComponent<ParticleSystem>().startSize = 2.510126f;
				}
				
				Instantiate(Sky_Blur);
				
				
				Can_Destroy = true;
				
				Time_To_Destroy = Time.time + 2;
				
				Set_Blur_Sky = false;
				
				Sound_Play = true;
			}
		}
		
		// Runs every frame in every phase, at Speed × 100 degrees per second.
		transform.Rotate(Vector3.forward, Speed * Time.deltaTime * 100);
		
		if(Can_Destroy)
		{
			if(Time.time > Time_To_Destroy)
			{
				GameObject.Find("Sky_Blur(Clone)").gameObject.transform.Translate(0, 5f, 0);
				
				GameObject.Find("Music_Player").GetComponent<Music_Player>().Gift_Music = true;
				GameObject.Find("Music_Player").GetComponent<Music_Player>().Gift_Music_Is_Playing = false;
				
				Destroy(gameObject);
			}
		}
	}
}
