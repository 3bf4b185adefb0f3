/*
 * Runs a timed shield. While the current time is within Time_To_Hide, it sets the tagged Player's
 * Player_On_Collision.Can_Hit to false every frame. Once that time passes, damage is allowed
 * again, the child mesh is hidden and the Gui_Sheild component is disabled.
 */
using UnityEngine;

public class Protect_Hide : MonoBehaviour {

	public float Life_Time;

	public bool Want_To_Protected;

	
	
	
	
	private float Time_To_Hide;
	
	private bool Play_TimeOut_Sound;
	
	void Start ()
	{
		Time_To_Hide = Life_Time + Time.time;
	}
	
	void Update ()
	{	
		if(Want_To_Protected)
		{
			// Each request restarts a 10-second window from now, replacing whatever remained of
			// Life_Time.
			Time_To_Hide = Time.time + 10.0f;
			
			
			gameObject.GetComponentInChildren<MeshRenderer>().enabled = true;
			
			Want_To_Protected = false;
			
			Play_TimeOut_Sound = true;
		}
		if(Time.time <= Time_To_Hide)
		{
			//Set Time Out Sound
			if(Time_To_Hide-Time.time < 0.9f && Play_TimeOut_Sound)
			{
				// Fires once per request, inside the last 0.9 s, because the flag is cleared right
				// after.
				Instantiate(GameObject.FindGameObjectWithTag("GameController").GetComponent<Game_Controller>().TimeOut_Sound);
				
				Play_TimeOut_Sound = false;
			}
			
			
			//Set Player Can't Get Damaged
			GameObject.FindGameObjectWithTag("Player").GetComponentInChildren<Player_On_Collision>().Can_Hit = false;
		}
		else
		{
			//Set Player Can Get Damaged
			GameObject.FindGameObjectWithTag("Player").GetComponentInChildren<Player_On_Collision>().Can_Hit = true;
			
			
			gameObject.GetComponentInChildren<MeshRenderer>().enabled = false;
			
			//Find TextUre
			GameObject.Find("Gui_Sheild").GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
		}
	}
}
