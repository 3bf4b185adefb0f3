/*
 * Spins about the axis Vector at Speed × 100 degrees per second.
 */
using UnityEngine;

public class Rotate_Object : MonoBehaviour {
	
	public float Speed;
	
	public Vector3 Vector;
	
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		transform.Rotate(Vector, Speed * Time.deltaTime * 100);
	}
}
