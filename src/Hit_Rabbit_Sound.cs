/*
 * Plays one of three hit clips chosen at random when the object starts; Random.Range(1, 4) yields
 * 1, 2 or 3, so each clip has a one-in-three chance.
 */
using UnityEngine;

public class Hit_Rabbit_Sound : MonoBehaviour 
{
	public AudioClip Hit_1;
	public AudioClip Hit_2;
	public AudioClip Hit_3;
	
	// Use this for initialization
	void Start () 
	{
		int Rand = Random.Range(1,4);
		
		if(Rand == 1)
		{
			gameObject.GetComponent<AudioSource>().clip = Hit_1;
			gameObject.GetComponent<AudioSource>().Play();
		}
		else if(Rand == 2)
		{
			gameObject.GetComponent<AudioSource>().clip = Hit_2;
			gameObject.GetComponent<AudioSource>().Play();
		}
		else if(Rand == 3)
		{
			gameObject.GetComponent<AudioSource>().clip = Hit_3;
			gameObject.GetComponent<AudioSource>().Play();
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
