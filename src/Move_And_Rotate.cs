/*
 * Flies a rabbit along its local up after an initial tilt and steers it once it crosses the centre
 * line. Speed and Rotate_Factor are divisors, scaled by Plan_C's speed factor.
 */
using UnityEngine;

public class Move_And_Rotate : MonoBehaviour {
	
	public float Angle;
	public float Speed;
	public float Target;
	public float Rotate_Factor = 1f;
	public int Direction = 1;
	
	private bool Can_Rotate_Left;
	private bool Can_Rotate_Right;
	
	
	void Start () 
	{
		this.rigidbody.transform.Rotate(Vector3.forward, -this.Angle);
		// Dividing a divisor by the factor speeds up both movement and turning. For example, Speed
		// 4 with factor 2 becomes 2, which is 50 units per second.
		this.Speed /= GameObject.Find("Plan_C(Clone)").GetComponent<Plan_C>().Plan_Speed_Factor;
		this.Rotate_Factor /= GameObject.Find("Plan_C(Clone)").GetComponent<Plan_C>().Plan_Speed_Factor;
	}
	
	
	void Update () 
	{
		this.rigidbody.transform.Translate(Vector3.up / this.Speed * Time.deltaTime * 100f);
		this.rigidbody.GetComponentInChildren<Animation>().CrossFade("Idle");
		
		if (this.Direction == 1)
		{
			// For Direction 1, turning is allowed only after the rabbit has passed x = 0, and the
			// flag stays set from then on.
			if (this.rigidbody.position.x > 0 && !this.Can_Rotate_Left)
				this.Can_Rotate_Left = true;
		
			// Past +Target it turns one way and past -Target the other, so it weaves back toward
			// the middle. Between the two it flies straight.
			if (this.rigidbody.position.x > this.Target && this.Can_Rotate_Left)	
				this.rigidbody.transform.Rotate(Vector3.forward / this.Rotate_Factor * Time.deltaTime * 100f);
			else if (this.rigidbody.position.x < -this.Target && this.Can_Rotate_Left)	
				this.rigidbody.transform.Rotate(-Vector3.forward / this.Rotate_Factor * Time.deltaTime * 100f);
		}
		
		else if (this.Direction == 2)
		{
			// Direction 2 mirrors Direction 1: it arms after passing below x = 0, and the turn
			// signs are swapped.
			if (this.rigidbody.position.x < 0 && !this.Can_Rotate_Right)
				this.Can_Rotate_Right = true;
		
			if (this.rigidbody.position.x < this.Target && this.Can_Rotate_Right)	
				this.rigidbody.transform.Rotate(-Vector3.forward / this.Rotate_Factor * Time.deltaTime * 100f);
			else if (this.rigidbody.position.x > -this.Target && this.Can_Rotate_Right)	
				this.rigidbody.transform.Rotate(Vector3.forward / this.Rotate_Factor * Time.deltaTime * 100f);
		}
	}
}
