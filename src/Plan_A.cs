/*
 * Runs rings of rabbits that alternate between the left and right sources. Each ring spawns
 * Quantity rabbits at Rate. When all are spawned and the controller's Count is zero, the side
 * flips and Quantity is refilled. When no rings remain it destroys itself and sets End_Plan.
 * Rotate_Around reads Plan_Speed_Factor from this object.
 */
using UnityEngine;

public class Plan_A : MonoBehaviour {
	
	private Game_Controller Game_Controller;
	
	public int Quantity;
	public int Number_Of_Rings;
	
	private int Temp_Quantity;
	
	public float Rate;
	private float Next_Create;
	
	private int Active_Right;
	/// <summary>
	/// Active_Left starts at 1 and Active_Right at 0, so the first ring always comes from the left.
	/// </summary>
	private int Active_Left = 1;
	
	public float Plan_Speed_Factor;


    public Transform Source_Right;
	public Transform Source_Left;
	
    public GameObject Rabbit_Right;
	public GameObject Rabbit_Left;
	
	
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
		
		this.Next_Create = 0f;
		this.Temp_Quantity = Quantity;
		
		// This gives either 2 or 4, an even count, so left and right get equal rings.
		this.Number_Of_Rings = Random.Range(1, 3) * 2;
		
		this.Plan_Speed_Factor = this.Game_Controller.Game_Speed_Factor;
		
		this.Rate /= Game_Controller.Game_Speed_Factor;
	}
	
	
	void Update () 
	{	
		if (this.Quantity > 0)
		{
			if (this.Active_Left == 1 && Time.time > this.Next_Create)
			{
				Instantiate(this.Rabbit_Left, this.Source_Left.position, this.Source_Left.localRotation);
					
				this.Next_Create = Time.time + this.Rate;
		
				this.Quantity=this.Quantity-1;
			}
			
			else if (this.Active_Right == 1 && Time.time > this.Next_Create)
			{	
				Instantiate(this.Rabbit_Right, this.Source_Right.position, this.Source_Right.localRotation);
					
				this.Next_Create = Time.time + this.Rate;
		
				this.Quantity=this.Quantity-1;
			}
        }
		
		// On the last ring the side still flips and Quantity is refilled. The zero check below
		// ends the plan in that same frame, so no extra ring spawns.
		if (this.Game_Controller.Count == 0 && this.Quantity == 0 && this.Number_Of_Rings != 0)
		{
			this.Number_Of_Rings = this.Number_Of_Rings-1;
			
			if (this.Active_Left == 1 && this.Active_Right == 0)
			{
				this.Active_Left = 0;
				this.Active_Right = 1;
				this.Quantity = Temp_Quantity;
			}	
			
			else if (this.Active_Right == 1 && this.Active_Left == 0)
			{
				this.Active_Left = 1;
				this.Active_Right = 0;
				this.Quantity = Temp_Quantity;
			}	
		}
		
		if (this.Number_Of_Rings == 0)
		{	
			// Destroy takes effect at the end of the frame, so setting End_Plan afterwards still
			// runs.
			Destroy(gameObject);
			this.Game_Controller.End_Plan = true;
		}
	}
}
