/*
 * Spawns one long shower of gifts at random x offsets from Source, then closes the level. The
 * shower ends once Quantity reaches zero and the controller's Count is zero. Six seconds later it
 * raises the level number on the shared Game_Controller and destroys itself. Gift_Fall_Down reads
 * Plan_Speed_Factor from this object, found by its clone name, so the value must be set in Start
 * before any gift's Start runs.
 */
using UnityEngine;

public class Gift_Plan : MonoBehaviour {
	
	private Game_Controller Game_Controller;
	
	public int Quantity;
	
	public float Rate;
	private float Next_Create;
	
	private float Rand_X;
	private float Temp_Rand_X;
	
	public GameObject Gift_1;
	public GameObject Gift_2;
	public GameObject Gift_3;
	public GameObject Gift_4;
	public GameObject Gift_5;
	public GameObject Gift_6;
	public Transform Source;
	
	private float Delay_To_Start_Other_Plans;
	
	private bool Can_Destroy;
	
	public float Plan_Speed_Factor;
	
	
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
		
		// This copies the controller's factor at start, so the whole shower keeps one speed even
		// after the factor changes at the end.
		this.Plan_Speed_Factor = this.Game_Controller.Game_Speed_Factor;
		
		// Dividing the interval by the factor means a factor of 2 halves the time between gifts.
		this.Rate /= Game_Controller.Game_Speed_Factor;
		
		this.Next_Create = 0f;
		// The integer overload excludes the upper bound, so this gives 120 to 129 gifts.
		this.Quantity = Random.Range(120, 130);
	}
	
	
	void Update () 
	{
		if (this.Quantity > 0)
		{
			if(Time.time > this.Next_Create)
			{
				this.Temp_Rand_X = this.Rand_X;
				// Rand_X starts at 0, so the first gift needs an offset beyond ±8.
				this.Rand_X = Random.Range(-13.5f, 13.5f);
				
				// A draw that lands within 8 units of the previous one is dropped without spawning
				// or counting, and the next frame tries again. This spreads out consecutive gifts,
				// for example -10 then 3 passes while -10 then -4 does not.
				if (Mathf.Abs(this.Temp_Rand_X - this.Rand_X) > 8f)
				{
					Vector3 Rand_Position;
					int intRandom;
					
					Rand_Position = new Vector3(this.Rand_X, 0f, 0f);
					// Gives 1 to 6, so each of the six prefabs has an equal chance.
					intRandom = Random.Range(1,7);
					
					if (intRandom == 1)
						Instantiate(this.Gift_1, this.Source.position + Rand_Position, this.Source.localRotation);
					else if (intRandom == 2)
						Instantiate(this.Gift_2, this.Source.position + Rand_Position, this.Source.localRotation);
					else if (intRandom == 3)
						Instantiate(this.Gift_3, this.Source.position + Rand_Position, this.Source.localRotation);
					else if (intRandom == 4)
						Instantiate(this.Gift_4, this.Source.position + Rand_Position, this.Source.localRotation);
					else if (intRandom == 5)
						Instantiate(this.Gift_5, this.Source.position + Rand_Position, this.Source.localRotation);
					else if (intRandom == 6)
						Instantiate(this.Gift_6, this.Source.position + Rand_Position, this.Source.localRotation);
		
					this.Next_Create = Time.time + this.Rate;
		
					this.Quantity=this.Quantity-1;
				}
			}
        }
		
		else if (!this.Can_Destroy && this.Game_Controller.Count == 0 && this.Quantity == 0)
		{
			GameObject.Find("Sky_Blur(Clone)").GetComponent<Rotate_Sky_Blur>().Set_Sky = true;
			
			this.Game_Controller.Go_To_Levels_Plan = true;
			GameObject.Find("Music_Player").GetComponent<Music_Player>().Playing_Level_Sound = false;
				
			this.Delay_To_Start_Other_Plans = Time.time + 6f;
			this.Can_Destroy = true;
		}	
		
		// This is checked on every frame, so it fires on the first frame six seconds after the
		// ending began.
		if (this.Can_Destroy && Time.time >= this.Delay_To_Start_Other_Plans) 
		{
			this.Game_Controller.End_Plan = true;
			
			this.Game_Controller.Go_To_Gift_Plan = false;
		
			this.Game_Controller.Levels_Number++;
			this.Game_Controller.Section_Number = 0;
			// Dividing by Const_Factor changes the speed factor that later plans copy in their
			// Start.
			this.Game_Controller.Game_Speed_Factor /= this.Game_Controller.Const_Factor;
			
			Destroy(gameObject);
		}
	}
}
