/*
 * Plays the giant's death sequence. On its first frame it stops the music and sets Not_Play, two
 * seconds after Start it plays its own sound, and two seconds later it blurs the sky, clears
 * Go_To_Giant_Plan so the next roll uses the normal pool, and destroys itself.
 */
using UnityEngine;

public class Giant_Dead : MonoBehaviour 
{
	private float Delay;
	private bool Is_Playing = false;
	private bool On_Create = true;
	// Use this for initialization
	void Start () 
	{
		Delay = Time.time + 2.0f;
	}
	
	// Update is called once per frame
	void Update () 
	{	
		if(On_Create == true)
		{
			GameObject.Find("Music_Player").GetComponent<AudioSource>().Stop();
			GameObject.FindGameObjectWithTag("GameController").GetComponent<Game_Controller>().Not_Play = true;
			
			On_Create = false;
		}
		
		if(Time.time > Delay && Is_Playing == false)
		{
			gameObject.GetComponent<AudioSource>().Play();
			Is_Playing = true;
			Delay = Time.time + 2.0f;
		}
		else if(Is_Playing == true && Time.time > Delay)
		{
			GameObject.Find("Sky(Clone)").GetComponent<Rotate_Sky>().Set_Blur_Sky = true;
			
			GameObject.FindGameObjectWithTag("GameController").GetComponent<Game_Controller>().Go_To_Giant_Plan = false;
			Destroy(gameObject);
		}	
	}
}
