/*
 * Drops 15 to 19 falling rabbits one at a time from random x offsets around this object's
 * rigidbody. It sets End_Plan and destroys itself once none are left to drop and the controller's
 * Count is zero. Rabbit_Move_Toward reads Plan_Speed_Factor from this object.
 */
using UnityEngine;

public class Plan_B : MonoBehaviour {
	
	private Game_Controller Game_Controller;
	
	public int Number_Of_Rabbits;
	private float Next_Create;
	
	public float Plan_Speed_Factor;
	
	public GameObject Rabbit_Fall;
	
	public int Min;
	public int Max;
	
	void Start () 
	{
		GameObject GameController;
		
		GameController = GameObject.FindGameObjectWithTag("GameController");
		
		if (GameController != null)
		{
			this.Game_Controller = GameController.GetComponent<Game_Controller>();
		}
		
		else 
		{
			Debug.Log("Can not find 'Game_Controller'!");
		}
		
		// The integer overload excludes 20, so the range is 15 to 19.
		Number_Of_Rabbits = Random.Range(15, 20);
		// The first drop comes after a delay scaled down by the speed factor.
		this.Next_Create = Time.time + Random.Range(this.Min/this.Game_Controller.Game_Speed_Factor, this.Max/this.Game_Controller.Game_Speed_Factor);
		
		this.Plan_Speed_Factor = this.Game_Controller.Game_Speed_Factor;
	}
	
	
	void Update () 
	{
		if (Time.time >= this.Next_Create && Number_Of_Rabbits != 0)
		{
			Vector3 Rand_Position;
			// The integer range gives an offset from -13 to 12.
			Rand_Position = new Vector3(Random.Range(-13, 13), 0, 0);
			
			Instantiate(Rabbit_Fall, this.rigidbody.position + Rand_Position, this.rigidbody.rotation);

			Number_Of_Rabbits--;
		
			// Only the first delay is scaled by the speed factor. Later gaps are whole seconds
			// from Min to Max minus one.
			this.Next_Create = Time.time + Random.Range(Min, Max);
		}
		
		else if (Game_Controller.Count == 0 && Number_Of_Rabbits == 0)
		{
			Destroy(gameObject);
			this.Game_Controller.End_Plan = true;
		}
	}
}
