/*
 * Sends 2 to 4 queues of rabbits that alternate between the left and right sources. Each queue has
 * Quantity rabbits spaced by Rate, with Delay_Next_Queue between queues. It ends once the queues
 * are used up and the controller's Count is zero. Move_And_Rotate reads Plan_Speed_Factor from
 * this object.
 */
using UnityEngine;

public class Plan_C : MonoBehaviour {
	
	private Game_Controller Game_Controller;
	
	public int Quantity;
	public int Number_Of_Queues;
	
	private int Temp_Quantity;
	
	/// <summary>
	/// Direction 1 means the left source and 2 means the right source.
	/// </summary>
	private int Direction = 1;
	
	public float Delay_Next_Queue;
	public float Rate;
	private float Next_Create;
	
	public float Plan_Speed_Factor;
	
	public GameObject Rabbit_Left;
	public GameObject Rabbit_Right;
	public Transform Source_Left;
	public Transform Source_Right;
	
	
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
		
		this.Rate /= Game_Controller.Game_Speed_Factor;
		
		this.Next_Create = 0f;
		
		// The upper bound is excluded, so there are 2, 3 or 4 queues.
		this.Number_Of_Queues = Random.Range(2,5);
		
		this.Temp_Quantity = Quantity;
	}
	
	
	void Update () 
	{	
		if (Number_Of_Queues != 0 && Quantity > 0)
		{	
			if(Time.time > Next_Create)
			{
				if (this.Direction == 1)
					Instantiate(this.Rabbit_Left, this.Source_Left.position, this.Source_Left.localRotation);
				else if (this.Direction == 2)
					Instantiate(this.Rabbit_Right, this.Source_Right.position, this.Source_Right.localRotation);
				
				this.Next_Create = Time.time + this.Rate;
		
				this.Quantity=this.Quantity-1;
			}
			
			else if (Game_Controller.Count == 0)
			{
				// When the controller's Count drops to zero during a wait, spawning resumes on the
				// next frame. This cuts short both the Rate gap and the gap between queues.
				this.Next_Create = 0f;
			}
        }
		
		// When the last queue finishes, Quantity is still refilled, but Number_Of_Queues is then
		// zero and the spawn block stays off.
		if (this.Quantity == 0 && this.Number_Of_Queues != 0)
		{
			this.Number_Of_Queues--;
			
			this.Quantity = this.Temp_Quantity;
			
			this.Next_Create = Time.time + this.Delay_Next_Queue;
			
			if (this.Direction == 1)
				this.Direction = 2;
			else if (this.Direction == 2)
				this.Direction = 1;
		}	
		
		// This check runs every frame, so the plan also ends if Count is zero on the same frame
		// the last queue completes.
		if (this.Number_Of_Queues == 0 && this.Game_Controller.Count == 0)
		{	
            Destroy(gameObject);
			this.Game_Controller.End_Plan = true;
		}
	}
}
