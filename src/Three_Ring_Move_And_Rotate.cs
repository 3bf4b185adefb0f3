/*
 * Tilts a rabbit once and then flies it along local up while turning at a constant rate, so it
 * traces a loop. Speed and Rotate_Factor are both divisors, divided by Plan_D's factor at start,
 * so a factor of 2 doubles both the movement and the turning.
 */
using UnityEngine;

public class Three_Ring_Move_And_Rotate : MonoBehaviour {
	
	public float Angle;
	public float Speed;
	public float Rotate_Factor = 1f;
	
	private bool Can_Rotate;
	
	
	void Start () 
	{
		this.rigidbody.transform.Rotate(Vector3.forward, -this.Angle);
		this.Speed /= GameObject.Find("Plan_D(Clone)").GetComponent<Plan_D>().Plan_Speed_Factor;
		this.Rotate_Factor /= GameObject.Find("Plan_D(Clone)").GetComponent<Plan_D>().Plan_Speed_Factor;
	}
	
	
	void Update () 
	{
		this.rigidbody.transform.Translate(Vector3.up / this.Speed * Time.deltaTime * 100f);
		this.rigidbody.GetComponentInChildren<Animation>().CrossFade("Idle");
		
		this.rigidbody.transform.Rotate(Vector3.forward / this.Rotate_Factor  * Time.deltaTime * 100f);
	}
}
