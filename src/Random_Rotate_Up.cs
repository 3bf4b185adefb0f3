/*
 * Spins the object about its up axis, with a fresh random rate each frame of 0 to 100 degrees per
 * second.
 */
using UnityEngine;

public class Random_Rotate_Up : MonoBehaviour {
	
	
	void Start () 
	{
	}
	
	
	void Update () 
	{
		this.rigidbody.transform.Rotate(Vector3.up * Random.value * Time.deltaTime * 100f);
	}
}
