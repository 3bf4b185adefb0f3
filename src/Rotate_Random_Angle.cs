using UnityEngine;

/// <summary>
/// Gives a one-time random yaw of -50 to 49 degrees.
/// </summary>
public class Rotate_Random_Angle : MonoBehaviour {
	
	void Start () 
	{
		this.rigidbody.transform.Rotate(Vector3.up * Random.Range(-50, 50));
	}
	
	
	void Update () 
	{
	
	}
}
