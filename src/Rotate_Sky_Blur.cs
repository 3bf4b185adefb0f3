/*
 * Spins a blur object. When Set_Sky is raised, it spawns one of three sky prefabs and records the
 * choice in Game_Controller.Temp_Sky_Number. Two seconds later it moves the object named
 * Sky(Clone) up 5 units, sets that object's Rotate_Sky.Set_Sky_Speed so it starts slowing, and
 * destroys itself.
 */
using UnityEngine;

public class Rotate_Sky_Blur : MonoBehaviour {
	
	public GameObject Sky_1;
	public GameObject Sky_2;
	public GameObject Sky_3;
	
	private int Rand;
	
	
	public float Speed;
	
	public bool Set_Sky;
	
	

	
	
	
	
	
	private bool Instantiate_Sky = true;
	
	
	
	
	
	
    

	
	
	
	
	
	
	private bool Can_Destroy;
	
	
	private float Delay; 
	
	private float Time_To_Destroy = 2f;
	
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		if(Set_Sky)
		{
			if(Instantiate_Sky)
			{
				// Picks a sky different from the current one; with Temp_Sky_Number 0 or unknown, Rand
				// keeps its old value.
				int Temp_Sky_Number = GameObject.FindGameObjectWithTag("GameController").GetComponent<Game_Controller>().Temp_Sky_Number;
				
				if(Temp_Sky_Number == 1)
				{
					Rand = Random.Range(2, 4);
				}
				
				else if(Temp_Sky_Number == 2)
				{
					// Range(1, 3) gives 1 or 2, and 2 is remapped to 3, so sky 2 is skipped.
					Rand = Random.Range(1, 3);
					
					if(Rand == 1)
					{
						Rand = 1;
					}
					
					else if(Rand == 2)
					{
						Rand = 3;
					}
				}
				
				else if(Temp_Sky_Number == 3)
				{
					Rand = Random.Range(1, 3);
				}
				
				if(Rand == 1)
				{
					Instantiate(Sky_1);
				}
				
				if(Rand == 2)
				{
					Instantiate(Sky_2);
				}
				
				if(Rand == 3)
				{
					Instantiate(Sky_3);
				}
				
				GameObject.FindGameObjectWithTag("GameController").GetComponent<Game_Controller>().Temp_Sky_Number = Rand;
				
				// Only one sky is ever spawned per blur object, even if Set_Sky is raised again.
				Instantiate_Sky = false;
			}
			
			
			
			
			
			
			Can_Destroy = true;
			
			// Each raise of Set_Sky restarts this two-second timer.
			Time_To_Destroy = Time.time + 2;
			
			Set_Sky = false;
		}
		
		
		transform.Rotate(Vector3.forward, Speed * Time.deltaTime * 100);
		
		if(Can_Destroy)
		{
			if(Time.time > Time_To_Destroy)
			{
				GameObject.Find("Sky(Clone)").gameObject.transform.Translate(0, 5f, 0);
				GameObject.Find("Sky(Clone)").gameObject.GetComponent<Rotate_Sky>().Set_Sky_Speed = true;
				
				Destroy(gameObject);
			}
		}
	}
}
