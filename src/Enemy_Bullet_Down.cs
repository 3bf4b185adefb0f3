/*
 * Fires Bullet copies at a steady interval while the body is within x -21..21; the interval
 * shrinks as Game_Speed_Factor grows.
 */
using UnityEngine;

public class Enemy_Bullet_Down : MonoBehaviour {

	public float Rate;
	public float Next_Bullet;
	public GameObject Bullet;
	public Transform Source;
	private Game_Controller Game_Controller;
	public float Bullet_Rate;
	private float Rand_Shot;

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
		Bullet_Rate=Game_Controller.Game_Speed_Factor;
		// Rand_Shot is drawn once, so each enemy keeps its own interval: Rate 1, Rand_Shot 0.2 and
		// factor 2 give 0.6 seconds.
		Rand_Shot=Random.Range(0f,0.5f);

		Next_Bullet=Time.time+(Rate+Rand_Shot)/Bullet_Rate;

	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Time.time>Next_Bullet)
		{
			if(rigidbody.position.x>(-21.0f))
			{
				if(rigidbody.position.x<21.0f)
				{
					Next_Bullet=Time.time+(Rate+Rand_Shot)/Bullet_Rate;
					// The bullet starts one unit lower on z than the body.
					Instantiate(Bullet,rigidbody.position+new Vector3(0.0f,0.0f,-1.0f),Source.rotation);
				}
			}
		}
	}
}
