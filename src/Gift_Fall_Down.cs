/*
 * Slides the gift along its local negative z every frame after dividing Speed by the gift plan's
 * speed factor, so a larger factor makes it fall faster.
 */
using UnityEngine;

public class Gift_Fall_Down : MonoBehaviour {
	
	public float Speed;
	
	
	void Start () 
	{
		this.Speed /= GameObject.Find("Gift_Plan(Clone)").GetComponent<Gift_Plan>().Plan_Speed_Factor;
	}
	
	
	void Update () 
	{
		// Speed is a divisor, so with Speed 2 the gift moves 50 units per second and with Speed 4
		// only 25.
		this.rigidbody.transform.Translate(-Vector3.forward/this.Speed * Time.deltaTime * 100f);
	}
}
