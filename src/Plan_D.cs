/*
 * Spawns up to three rings of rabbits, each from its own prefab and source, starting with ring 3
 * and ending with ring 1. Each ring has 8 to 11 rabbits spaced by Rate. The next ring begins only
 * after the controller's Count returns to zero. Three_Ring_Move_And_Rotate reads Plan_Speed_Factor
 * from this object.
 */
using UnityEngine;

public class Plan_D : MonoBehaviour {
	
	private Game_Controller Game_Controller;
	
	/// <summary>
	/// The countdown doubles as the ring index, so Rabbit_3 at Source_3 comes first.
	/// </summary>
	public int Number_Of_Rings = 3;
	public int Quantity;
	
	private int Temp_Quantity;
	
	public float Rate;
	private float Next_Create;
	
	public float Plan_Speed_Factor;
	
	public GameObject Rabbit_1;
	public GameObject Rabbit_2;
	public GameObject Rabbit_3;
	
	public Transform Source_1;
	public Transform Source_2;
	public Transform Source_3;
	
	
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
		
		this.Plan_Speed_Factor = this.Game_Controller.Game_Speed_Factor;
		
		this.Rate /= this.Game_Controller.Game_Speed_Factor;
		
		// Every ring reuses this one random count, which is 8 to 11.
		this.Quantity = Random.Range(8, 12);
		this.Temp_Quantity = Quantity;
		
		this.Next_Create = 0f;
	}
	
	
	void Update () 
	{
		if (Number_Of_Rings != 0)
		{	
			if (Quantity > 0)
			{
				if(Time.time > Next_Create)
				{
					if (Number_Of_Rings == 1)
						Instantiate(this.Rabbit_1, this.Source_1.position, this.Source_1.localRotation);
					else if (Number_Of_Rings == 2)
						Instantiate(this.Rabbit_2, this.Source_2.position, this.Source_2.localRotation);
					else if (Number_Of_Rings == 3)
						Instantiate(this.Rabbit_3, this.Source_3.position, this.Source_3.localRotation);
			
					this.Next_Create = Time.time + this.Rate;
			
					this.Quantity=this.Quantity-1;
				}
			}
			
			else if (Quantity == 0 && this.Game_Controller.Count == 0 && Number_Of_Rings != 0)
			{
				// Quantity is refilled only while rings remain. After the last ring it stays 0,
				// which the final branch needs in order to end the plan.
				if (this.Number_Of_Rings > 1)
					this.Quantity = this.Temp_Quantity;
				
				Number_Of_Rings = Number_Of_Rings-1;
			}	
		}
		
		else if (this.Game_Controller.Count == 0 && Quantity == 0 && Number_Of_Rings == 0)
		{	
            Destroy(gameObject);
			this.Game_Controller.End_Plan = true;
		}
	}
}
