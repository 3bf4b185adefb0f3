using UnityEngine;

/// <summary>
/// Plays this object's sound once after Delay seconds, then destroys it two seconds later.
/// </summary>
public class Delay_Play_Sound : MonoBehaviour {

	public float Delay;
	private float Time_To_Play;
	private bool Sound_Played=false;
	// Use this for initialization
	void Start () {
		Time_To_Play=Time.time+Delay;
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Time.time>Time_To_Play&&Sound_Played==false)
		{
			gameObject.GetComponent<AudioSource>().Play();
			Sound_Played=true;
			Destroy(gameObject,2.0f);
		}
	}
}
