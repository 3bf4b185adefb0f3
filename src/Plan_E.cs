/*
 * Spawns 30 to 39 rabbits from Source, one every Rate seconds, each at a random x offset. It sets
 * End_Plan and destroys itself once all are out and the controller's Count is zero. Move_Diagonal
 * reads Plan_Speed_Factor from this object.
 */
using UnityEngine;


public class Plan_E : MonoBehaviour 
{	
	private Game_Controller Game_Controller;
	
	public int Quantity;
	
	public float Rate;
	private float Next_Create;
	
	public float Plan_Speed_Factor;
	
	public GameObject Rabbit;
	public Transform Source;
	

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
		
		this.Next_Create = 0f;
		Quantity=Random.Range(30,40);
	}
	
	
	void Update () 
	{
		if (Quantity > 0)
		{	
			if(Time.time > Next_Create)
			{
				Vector3 Rand_Position;
				
				// The integer range gives offsets from -30 to 9, so most spawns land to the left
				// of Source.
				Rand_Position = new Vector3(Random.Range(-30, 10), 0f, 0f);
				
				Instantiate(this.Rabbit, this.Source.position + Rand_Position, this.Source.localRotation);
				
				this.Next_Create = Time.time + this.Rate;
		
				this.Quantity=this.Quantity-1;
			}
        }
		
		else if (Game_Controller.Count == 0 && Quantity == 0)
		{	
            Destroy(gameObject);
			this.Game_Controller.End_Plan = true;
		}
	}
}
