/*
 * Tilts the gift once about z by a random whole angle from -19 to 20 degrees.
 */
using UnityEngine;

public class Gift_Random_Angle : MonoBehaviour {
	
	private float Angle;
	
	
	void Start () 
	{
		this.Angle = Random.Range(-20, 20);
		
		this.rigidbody.transform.Rotate(Vector3.forward, -this.Angle);
	}
	
	
	void Update () 
	{
	
	}
}
