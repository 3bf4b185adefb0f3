using UnityEngine;

/// <summary>
/// Turns the coin, adds a random tilt, and launches it along its own downward axis.
/// </summary>
public class Coin_Fall : MonoBehaviour {

	public float Speed;
	public float Angle;
	private Game_Controller Game_Controller;
	// Use this for initialization
	void Start () 
	{
		rigidbody.transform.Rotate (Vector3.right, 90.0f);
		rigidbody.transform.Rotate (Vector3.forward, -90.0f);
		// Integer overload of Random.Range: tilt is a whole number from -15 to 14.
		Angle=Random.Range(-15,15);
		rigidbody.transform.Rotate (Vector3.forward, Angle);
		rigidbody.velocity = transform.up*(-1.0f)*Speed;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
