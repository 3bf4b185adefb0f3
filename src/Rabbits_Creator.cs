using UnityEngine;

public class Rabbits_Creator : MonoBehaviour {
	
	float Next_Rabbit;
	public GameObject Rabbit;
	
	// Use this for initialization
	void    Start () {
	
	}
	
	// Update is called once per frame
	void    Update () {
		// Next_Rabbit starts at zero, so the first rabbit appears on the first frame.
		if(Time.time >= Next_Rabbit)
		{
			// The integer overload gives offsets from -6 to 5; 6 never comes up.
			Vector3 Spawn_Rand = new Vector3(0,0,Random.Range(-6,6));

			Instantiate(Rabbit, rigidbody.position + Spawn_Rand, rigidbody.rotation);

			// The float overload picks the next delay between 1 and 2.5 seconds.
			Next_Rabbit = Time.time + Random.Range(1,2.5f);
		}
	}
}
