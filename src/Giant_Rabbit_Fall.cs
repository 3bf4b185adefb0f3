/*
 * While enabled, drops a Rabbit copy at Source every 0.25 to 0.5 seconds, but only while this body
 * is inside x -21..21; Giant_Rabbit turns it on and off.
 */
using UnityEngine;

public class Giant_Rabbit_Fall : MonoBehaviour {

	public float Rand;
	public float Next_Rabbit;
	public GameObject Rabbit;
	public Transform Source;


	void Start () 
	{
		Rand=Random.Range(0.25f,0.5f);
		Next_Rabbit=Time.time+Rand;
	}

	void Update () 
	{
		if(Time.time>Next_Rabbit)
		{
			if(rigidbody.position.x>(-21.0f))
			{
				if(rigidbody.position.x<21.0f)
				{
					Rand=Random.Range(0.25f,0.5f);
					Next_Rabbit=Time.time+Rand;
					Instantiate(Rabbit,Source.position,Source.rotation);
				}
			}
		}
	}
}
