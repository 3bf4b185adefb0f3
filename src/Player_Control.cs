/*
 * Controls the player's rocket: it first flies forward into place, then steers sideways from
 * device tilt and fires bullets while the fire button is held. Bullet prefab, firing sound and
 * heat cost are chosen from Game_Controller state (Bullet_Kind 1 to 3, Bullet_Power 1 to 5), which
 * pickups change. Update handles the entry run and firing; FixedUpdate handles steering and keeps
 * x inside the Boundary range.
 */
using UnityEngine;

[System.Serializable]
public class Boundary
{
	/// <summary>
	/// Horizontal limits that FixedUpdate clamps both rocket bodies to.
	/// </summary>
	public float xMin, xMax;
}

public class Player_Control : MonoBehaviour {
	private Game_Controller Game_Controller; 
	public float Speed;
	public GameObject Rocket;
	public Rigidbody Rigi_Rocket;
	public Boundary Boundary;
	public AudioClip Bullet_1;
	public AudioClip Bullet_2;
	public AudioClip Bullet_3;

	public GameObject Shot_1_1;
	public GameObject Shot_1_2;
	public GameObject Shot_1_3;
	public GameObject Shot_1_4;
	public GameObject Shot_1_5;
	public GameObject Shot_2_1;
	public GameObject Shot_2_2;
	public GameObject Shot_2_3;
	public GameObject Shot_2_4;
	public GameObject Shot_2_5;
	public GameObject Shot_3_1;
	public GameObject Shot_3_2;
	public GameObject Shot_3_3;
	public GameObject Shot_3_4;
	public GameObject Shot_3_5;
	public Transform Shot_Spawn;
	public float Shot_Rate;

	private float Next_Shot;
	private bool Can_Control = false;
	public bool Pause_Player;
	/// <summary>
	/// Multiplies the tilt input: at 1 steering follows the tilt, at -1 it is mirrored.
	/// </summary>
	public int Confused_Direction = 1; 
	
	void Start () {
		
		GameObject Game_Controller_Object = GameObject.FindGameObjectWithTag ("GameController");
		
		if(Game_Controller_Object != null){
			Game_Controller = Game_Controller_Object.GetComponent<Game_Controller>(); 
		}else{
			Debug.Log("Can not find 'Game_Controller'!");
		}

		// Flame particle size comes from the controller's stored value, so Game_Controller must be
		// found above for this line to work.
		this.gameObject.GetComponentInChildren<ParticleSystem>().startSize = Game_Controller.Save_Rocket_Flame;
		GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<Camera_Shake> ().Play_TimeOut_Sound = false;
	}


	void Update () {
		if(!Can_Control){
			// Entry run: moves forward at 150 × Speed units per second until the fixed z stop is
			// reached.
			rigidbody.transform.Translate(Vector3.forward * 1.5f * Speed * Time.deltaTime * 100f);
			// At the stop, z is snapped to it exactly and the capsule collider is turned on, so
			// hits register only once the player has control.
			if(rigidbody.position.z >= -11.52952f){
				rigidbody.position = new Vector3 (rigidbody.position.x, rigidbody.position.y, -11.52952f);
				this.gameObject.GetComponentInChildren<CapsuleCollider>().enabled = true;
				Can_Control = true;
			}

		}else if(Can_Control && !Pause_Player){
			if (Input.GetButtonDown ("Fire1")) {
				// A fresh press clears the cooldown, so the first shot fires at once instead of
				// waiting out Shot_Rate.
				Next_Shot = 0;
			}

			// Holding the button fires once per Shot_Rate seconds while the controller allows
			// shooting.
			if (Input.GetButton ("Fire1") && Time.time > Next_Shot && Game_Controller.Can_Shoot) {
				Next_Shot = Time.time + Shot_Rate;
				Create_Bullet();
				Rigi_Rocket.animation.Play ("Shot");
				// A Bullet_Kind outside 1..3 leaves the previous clip in place.
				if(Game_Controller.Bullet_Kind == 1){
					this.gameObject.GetComponent<AudioSource>().clip = Bullet_1;
				}else if(Game_Controller.Bullet_Kind == 2){
					this.gameObject.GetComponent<AudioSource>().clip = Bullet_2;
				}else if(Game_Controller.Bullet_Kind == 3){
					this.gameObject.GetComponent<AudioSource>().clip = Bullet_3;
				}
				this.gameObject.GetComponent<AudioSource>().Play();
			}
		
		}
	}

	void FixedUpdate () {
		if(Can_Control){
			Vector3 movement = Vector3.zero;
			// Only x is set, so the normalize below caps |x| at 1. Example: tilt 0.5 with
			// sensitivity 1 moves 0.25 units this step and rolls the body to -40 degrees.
			movement.x = Confused_Direction * Input.acceleration.x  * GameObject.Find ("File_Reader").GetComponent<File_Read> ().Sensitivity_Value;
			
			
			if(movement.sqrMagnitude > 1){
				movement.Normalize();
			}
			transform.Translate(movement/2);
			Rigi_Rocket.rotation = Quaternion.Euler (15, 0, movement.x * -80);
			// Both the visible rocket body and this rigidbody are clamped, so neither drifts past
			// Boundary.
			Rigi_Rocket.position = new Vector3 (Mathf.Clamp(Rigi_Rocket.position.x,Boundary.xMin,Boundary.xMax), Rigi_Rocket.position.y, Rigi_Rocket.position.z);
			rigidbody.position = new Vector3 (Mathf.Clamp(rigidbody.position.x,Boundary.xMin,Boundary.xMax), rigidbody.position.y, rigidbody.position.z);
		}
	}

	void Create_Bullet(){
		// The prefab is chosen by kind, then by power; a combination outside 1..3 and 1..5 spawns
		// nothing.
		if (Game_Controller.Bullet_Kind == 1) {
			if(Game_Controller.Bullet_Power == 1){
				Instantiate(Shot_1_1,Shot_Spawn.position,Shot_Spawn.localRotation);
			}else if(Game_Controller.Bullet_Power == 2){
				Instantiate(Shot_1_2,Shot_Spawn.position,Shot_Spawn.localRotation);
			}else if(Game_Controller.Bullet_Power == 3){
				Instantiate(Shot_1_3,Shot_Spawn.position,Shot_Spawn.localRotation);
			}else if(Game_Controller.Bullet_Power == 4){
				Instantiate(Shot_1_4,Shot_Spawn.position,Shot_Spawn.localRotation);
			}else if(Game_Controller.Bullet_Power == 5){
				Instantiate(Shot_1_5,Shot_Spawn.position,Shot_Spawn.localRotation);
			}
		} else if (Game_Controller.Bullet_Kind == 2) {
			if(Game_Controller.Bullet_Power == 1){
				Instantiate(Shot_2_1,Shot_Spawn.position,Shot_Spawn.localRotation);
			}else if(Game_Controller.Bullet_Power == 2){
				Instantiate(Shot_2_2,Shot_Spawn.position,Shot_Spawn.localRotation);
			}else if(Game_Controller.Bullet_Power == 3){
				Instantiate(Shot_2_3,Shot_Spawn.position,Shot_Spawn.localRotation);
			}else if(Game_Controller.Bullet_Power == 4){
				Instantiate(Shot_2_4,Shot_Spawn.position,Shot_Spawn.localRotation);
			}else if(Game_Controller.Bullet_Power == 5){
				Instantiate(Shot_2_5,Shot_Spawn.position,Shot_Spawn.localRotation);
			}
		} else if (Game_Controller.Bullet_Kind == 3) {
			if(Game_Controller.Bullet_Power == 1){
				Instantiate(Shot_3_1,Shot_Spawn.position,Shot_Spawn.localRotation);
			}else if(Game_Controller.Bullet_Power == 2){
				Instantiate(Shot_3_2,Shot_Spawn.position,Shot_Spawn.localRotation);
			}else if(Game_Controller.Bullet_Power == 3){
				Instantiate(Shot_3_3,Shot_Spawn.position,Shot_Spawn.localRotation);
			}else if(Game_Controller.Bullet_Power == 4){
				Instantiate(Shot_3_4,Shot_Spawn.position,Shot_Spawn.localRotation);
			}else if(Game_Controller.Bullet_Power == 5){
				Instantiate(Shot_3_5,Shot_Spawn.position,Shot_Spawn.localRotation);
			}
		}
		// Heat rises on every call, even when no prefab matched; power 3 adds 11.
		Game_Controller.Heat_Threshold += 8 + Game_Controller.Bullet_Power;
	}
}
