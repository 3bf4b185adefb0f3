/*
 * Destroys its game object Life_Time seconds after Start.
 */
using UnityEngine;

public class Destroy_By_Time : MonoBehaviour {

	public float Life_Time;

	void Start () 
	{
		Destroy(gameObject,Life_Time);
	}

	void Update ()
	{
	
	}
}
