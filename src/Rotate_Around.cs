/*
 * Tilts a rabbit by -Angle, flies it along local up and, once it crosses Target in x, keeps
 * turning it toward one side. Its speed and turn rate are scaled by Plan_A's factor.
 */
using UnityEngine;

public class Rotate_Around : MonoBehaviour {
	
	public float Angle;
	public float Speed;
	public float Target;
	public float Rotate_Factor = 1f;
	
	/// <summary>
	/// 0 means it is not turning yet and 1 means turning has started. Once set, it never resets.
	/// </summary>
	private int Can_Rotate;
	
	
	void Start () 
	{
		this.rigidbody.transform.Rotate(Vector3.forward, -this.Angle);
		this.Speed /= GameObject.Find("Plan_A(Clone)").GetComponent<Plan_A>().Plan_Speed_Factor;
		this.Rotate_Factor /= GameObject.Find("Plan_A(Clone)").GetComponent<Plan_A>().Plan_Speed_Factor;
	}
	
	
	void Update () 
	{
		this.rigidbody.transform.Translate(Vector3.up / this.Speed * Time.deltaTime * 100f);
		this.rigidbody.GetComponentInChildren<Animation>().CrossFade("Idle");
		
		// The sign of Angle picks the crossing side and the turn direction. If Angle is 0, the
		// rabbit never turns.
		if (this.Angle > 0f)
		{
			if (this.rigidbody.position.x <= this.Target && this.Can_Rotate == 0)
				this.Can_Rotate = 1;
		
			if (this.Can_Rotate == 1)
				this.rigidbody.transform.Rotate(Vector3.forward / this.Rotate_Factor  * Time.deltaTime * 100f);
		}
		
		else if (this.Angle < 0f)
		{
			if (this.rigidbody.position.x >= this.Target && this.Can_Rotate == 0)
				this.Can_Rotate = 1;
		
			if (this.Can_Rotate == 1)
				this.rigidbody.transform.Rotate(-Vector3.forward / this.Rotate_Factor  * Time.deltaTime * 100f);
		}
	}
}
