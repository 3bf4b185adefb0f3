/*
 * Tilts a rabbit once and flies it straight along its local up. Its speed is scaled by whichever
 * of Plan_E or Plan_F exists.
 */
using UnityEngine;

public class Move_Diagonal : MonoBehaviour {
	
	public float Speed;
	public float Angle;
	
	
	void Start () 
	{
		this.rigidbody.transform.Rotate(Vector3.forward, -this.Angle);
		
		// Plan_E is checked first. If neither plan exists, Speed is left unscaled.
		if (GameObject.Find("Plan_E(Clone)"))
			this.Speed /= GameObject.Find("Plan_E(Clone)").GetComponent<Plan_E>().Plan_Speed_Factor;
		else if (GameObject.Find("Plan_F(Clone)"))
			this.Speed /= GameObject.Find("Plan_F(Clone)").GetComponent<Plan_F>().Plan_Speed_Factor;
	}
	
	
	void Update () 
	{
		this.rigidbody.transform.Translate(Vector3.up / this.Speed * Time.deltaTime * 100f);
		this.rigidbody.GetComponentInChildren<Animation>().CrossFade("Idle");
		
		// While either giant plan exists, y is pinned to 0, so the rabbit moves only in x and z.
		if (GameObject.Find("Giant_Plan_B(Clone)") || GameObject.Find("Giant_Plan_D(Clone)"))
		{
			this.rigidbody.position = new Vector3(this.rigidbody.position.x, 
											 Mathf.Clamp(this.rigidbody.position.y, 0f, 0f),
											 this.rigidbody.position.z);
		}
	}
}
