/*
 * Drops Carrot copies from this body's position at random gaps that shrink as the game
 * controller's Game_Speed_Factor grows.
 */
using UnityEngine;

public class Carrot_Fall : MonoBehaviour {
	
	public float Rand;
	public float Next_Carrot;
	public GameObject Carrot;
	public Transform Source;
	private Game_Controller Game_Controller;
	public float Carrot_Rate;

	void Start () 
	{
		GameObject gameControllerObject = GameObject.FindGameObjectWithTag("GameController");
		if (gameControllerObject != null)
		{
			Game_Controller = gameControllerObject.GetComponent <Game_Controller>();
		}
		else
		{
			Debug.Log ("Can not find 'Game_Controller'!");
		}
		Carrot_Rate=Game_Controller.Game_Speed_Factor;
		// The first drop waits 2 to 10 seconds divided by the factor, so a factor of 2 gives 1 to
		// 5 seconds.
		Rand=Random.Range(2.0f/Carrot_Rate,10.0f/Carrot_Rate);
		Next_Carrot=Time.time+Rand;

	}
	
	
	void Update () 
	{
		if(Time.time>Next_Carrot)
		{
			// Outside x -21..21 nothing spawns and Next_Carrot stays in the past, so a carrot
			// drops as soon as the body is back in range.
			if(rigidbody.position.x>(-21.0f))
			{
				if(rigidbody.position.x<21.0f)
				{
					Rand=Random.Range(8.0f/Carrot_Rate,15.0f/Carrot_Rate);
					Next_Carrot=Time.time+Rand;
					Instantiate(Carrot,rigidbody.position,Source.rotation);
				}
			}
		}
	}
}
