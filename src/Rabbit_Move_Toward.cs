/*
 * Moves a falling rabbit along Vector at Speed units per second and plays its fall animation.
 * Speed is multiplied by Plan_B's factor because here it is a rate, not a divisor.
 */
using UnityEngine;

public class Rabbit_Move_Toward : MonoBehaviour {
	
	public float Speed;
	
	public Vector3 Vector;
	
	
	void Start () 
	{
		this.Speed *= GameObject.Find("Plan_B(Clone)").GetComponent<Plan_B>().Plan_Speed_Factor;
	}
	
	
	void Update () 
	{
		this.rigidbody.GetComponentInChildren<Animation>().CrossFade("Fly_From_Up");
		// The /100 and *100 cancel out, so Speed 5 moves five lengths of Vector per second.
		this.rigidbody.transform.Translate(this.Vector * (Speed/100)  * Time.deltaTime * 100f);
	}
}
