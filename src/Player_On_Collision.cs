/*
 * Resolves what happens when the player's trigger touches another object, sorted by the other
 * object's tag. Hazards act only while Can_Hit is true: they blow up the rocket, shake the main
 * camera six times and call Game_Controller.Check_Lives, and most also destroy the hazard and
 * leave an effect on it. Pickups and coins act regardless of Can_Hit. They add score, play a
 * sound, change weapon or power state in Game_Controller or switch on mode indicators in the
 * scene, then destroy the pickup.
 */
using UnityEngine;

public class Player_On_Collision : MonoBehaviour {
	public GameObject Rocket;
	public GameObject Explosion;
	public GameObject Rabbit_Explosion;
	public GameObject Rock_Explosion;
	public GameObject Bubble_Explosion;
	public GameObject Link_Explosion;
	public GameObject Gift_Explosion;
	/// <summary>
	/// When false, every hazard branch is skipped and the rocket survives; pickups still work.
	/// </summary>
	public bool Can_Hit = true;
	private GameObject Camera;
	public GameObject Coin_Sound;
	public GameObject Collect_Items_Sound;
	private Game_Controller Game_Controller;
	
	// Use this for initialization
	void Start () {
		// The controller and camera are looked up once here and reused by every branch.
		GameObject Game_Controller_Object = GameObject.FindGameObjectWithTag ("GameController");
		if(Game_Controller_Object != null){
			Game_Controller = Game_Controller_Object.GetComponent<Game_Controller>(); 
		}else{
			Debug.Log("Can not find 'Game_Controller'!");
		}
		Camera = GameObject.FindGameObjectWithTag("MainCamera");
	}
	
	void OnTriggerEnter (Collider other) {
		if(other.gameObject.tag == "Rabbit_TwoShot" || other.gameObject.tag == "Umbrella"){			
			if(Can_Hit){
				// Places the effect one unit above the hit object.
				Vector3 Position = new Vector3(0,1,0);
				Instantiate (Rabbit_Explosion, other.rigidbody.position + Position, other.rigidbody.rotation);
				Instantiate (Explosion, rigidbody.position, rigidbody.rotation);
				Destroy (other.gameObject);
				Destroy (Rocket.gameObject);
				// Resetting Counter restarts the shake from the beginning even if one is running;
				// enabling the component starts it.
				Camera.GetComponent<Camera_Shake>().Number_Of_Shake = 6;
				Camera.GetComponent<Camera_Shake>().Counter = 0;
				Camera.GetComponent<Camera_Shake>().enabled = true;
				Game_Controller.Check_Lives();
			}
		}else if(other.gameObject.tag == "Carrot" || other.gameObject.tag == "Enemy_Bullet"){
			if(Can_Hit){
				Instantiate (Explosion, rigidbody.position, rigidbody.rotation);
				Destroy (other.gameObject);
				Destroy (Rocket.gameObject);
				Camera.GetComponent<Camera_Shake>().Number_Of_Shake = 6;
				Camera.GetComponent<Camera_Shake>().Counter = 0;
				Camera.GetComponent<Camera_Shake>().enabled = true;
				Game_Controller.Check_Lives();
			}
		}else if(other.gameObject.tag == "Laser_Shot"){
			if(Can_Hit){
				Instantiate (Explosion, rigidbody.position, rigidbody.rotation);
				Destroy (Rocket.gameObject);
				Camera.GetComponent<Camera_Shake>().Number_Of_Shake = 6;
				Camera.GetComponent<Camera_Shake>().Counter = 0;
				Camera.GetComponent<Camera_Shake>().enabled = true;
				Game_Controller.Check_Lives();
			}
		}else if(other.gameObject.tag == "Rock"){
			if(Can_Hit){
				Vector3 Position = new Vector3(0,1,0);
				Instantiate (Rock_Explosion, other.rigidbody.position + Position, other.rigidbody.rotation);
				Instantiate (Explosion, rigidbody.position, rigidbody.rotation);
				Destroy (other.gameObject);
				Destroy (Rocket.gameObject);
				Camera.GetComponent<Camera_Shake>().Number_Of_Shake = 6;
				Camera.GetComponent<Camera_Shake>().Counter = 0;
				Camera.GetComponent<Camera_Shake>().enabled = true;
				Game_Controller.Check_Lives();
			}
		}else if(other.gameObject.tag == "Bubble"){
			if(Can_Hit){
				Vector3 Position = new Vector3(0,1,0);
				Instantiate (Bubble_Explosion, other.rigidbody.position + Position, other.rigidbody.rotation);
				Instantiate (Explosion, rigidbody.position, rigidbody.rotation);
				Destroy (other.gameObject);
				Destroy (Rocket.gameObject);
				// If the bubble has a Bubble_Rabbit_Fall_Down parent, that parent's speed is set
				// to Speed_Of_Rabbits once the bubble is gone.
				if(other.GetComponentInParent<Bubble_Rabbit_Fall_Down>()){
					other.GetComponentInParent<Bubble_Rabbit_Fall_Down>().Speed = other.GetComponentInParent<Bubble_Rabbit_Fall_Down>().Speed_Of_Rabbits;
				}
				Camera.GetComponent<Camera_Shake>().Number_Of_Shake = 6;
				Camera.GetComponent<Camera_Shake>().Counter = 0;
				Camera.GetComponent<Camera_Shake>().enabled = true;
				Game_Controller.Check_Lives();
			}
		}else if(other.gameObject.tag == "Link"){
			if(Can_Hit){
				Vector3 Position = new Vector3(0,1,0);
				Instantiate (Link_Explosion, other.rigidbody.position + Position, other.rigidbody.rotation);
				Instantiate (Explosion, rigidbody.position, rigidbody.rotation);
				Destroy (other.gameObject);
				Destroy (Rocket.gameObject);
				Camera.GetComponent<Camera_Shake>().Number_Of_Shake = 6;
				Camera.GetComponent<Camera_Shake>().Counter = 0;
				Camera.GetComponent<Camera_Shake>().enabled = true;
				Game_Controller.Check_Lives();
			}
		}else if(other.gameObject.tag == "Gift"){
			if(Can_Hit){
				Vector3 Position = new Vector3(0,1,0);
				Instantiate (Gift_Explosion, other.rigidbody.position + Position, other.rigidbody.rotation);
				Instantiate (Explosion, rigidbody.position, rigidbody.rotation);
				Destroy (other.gameObject);
				Destroy (Rocket.gameObject);
				Camera.GetComponent<Camera_Shake>().Number_Of_Shake = 6;
				Camera.GetComponent<Camera_Shake>().Counter = 0;
				Camera.GetComponent<Camera_Shake>().enabled = true;
				Game_Controller.Check_Lives();
			}
		}else if(other.gameObject.tag == "Iron_Carrot"){
			if(Can_Hit){
				Instantiate (Explosion, rigidbody.position, rigidbody.rotation);
				Destroy (Rocket.gameObject);
				Camera.GetComponent<Camera_Shake>().Number_Of_Shake = 6;
				Camera.GetComponent<Camera_Shake>().Counter = 0;
				Camera.GetComponent<Camera_Shake>().enabled = true;
				// The iron carrot takes 50 damage instead of being destroyed.
				other.GetComponent<Enemy_Health>().Health -= 50;
				Game_Controller.Check_Lives();
			}
		}else if(other.gameObject.tag == "Energy"){
			// Power is capped at 5, the highest tier Player_Control has prefabs for.
			if(Game_Controller.Bullet_Power != 5){
				Game_Controller.Bullet_Power += 1;
			}
			Instantiate(Collect_Items_Sound);
			Game_Controller.Add_Score(100);
			Destroy(other.gameObject);
		}else if(other.gameObject.tag == "Sheild_Mode"){
			// The shield pickup sets a request on Protect_Hide and shows its GUI indicator.
			GameObject.Find ("Protect").GetComponent<Protect_Hide>().Want_To_Protected = true;
			Instantiate(Collect_Items_Sound);
			Game_Controller.Add_Score(100);
			GameObject.Find ("Gui_Sheild").gameObject.GetComponent<Gui_Texture_Pos_Scale> ().enabled = true;
			Destroy(other.gameObject);
		}else if(other.gameObject.tag == "Camera_Mode"){
			Instantiate(Collect_Items_Sound);
			// Reuses the camera shake with 100 shakes and a timeout sound, instead of the 6 shakes
			// used for a crash.
			Camera.GetComponent<Camera_Shake>().Counter = 0;
			Camera.GetComponent<Camera_Shake>().Number_Of_Shake = 100;
			Camera.GetComponent<Camera_Shake>().enabled = true;
			Game_Controller.Add_Score(100);
			Camera.GetComponent<Camera_Shake>().Play_TimeOut_Sound = true;
			GameObject.Find ("Gui_Camera").gameObject.GetComponent<Gui_Texture_Pos_Scale> ().enabled = true;
			Destroy(other.gameObject);
		}else if(other.gameObject.tag == "Confused_Mode"){
			Instantiate(Collect_Items_Sound);
			// The confused pickup requests the effect from an Active_Confused on a parent, then
			// shows the four star planes and the indicator.
			gameObject.GetComponentInParent<Active_Confused>().Want_To_Confused = true;
			Game_Controller.Add_Score(100);
			GameObject.Find ("Gui_Confused").gameObject.GetComponent<Gui_Texture_Pos_Scale> ().enabled = true;
			GameObject.Find ("Star_Plane_Up").gameObject.GetComponent<MeshRenderer> ().enabled = true;
			GameObject.Find ("Star_Plane_Down").gameObject.GetComponent<MeshRenderer> ().enabled = true;
			GameObject.Find ("Star_Plane_Left").gameObject.GetComponent<MeshRenderer> ().enabled = true;
			GameObject.Find ("Star_Plane_Right").gameObject.GetComponent<MeshRenderer> ().enabled = true;
			GameObject.Find ("Confused_Shape").GetComponent<AudioSource>().Play();
			Destroy(other.gameObject);
		}else if(other.gameObject.tag == "Bomb_Mode"){
			Instantiate(Collect_Items_Sound);
			Game_Controller.Add_Score(100);
			GameObject.Find ("Gui_Bomb").gameObject.GetComponent<Gui_Texture_Pos_Scale> ().enabled = true;
			GameObject.Find ("Gui_Button_Bomb").gameObject.GetComponent<Gui_Texture_Pos_Scale> ().enabled = true;
			Destroy(other.gameObject);
		}else if(other.gameObject.tag == "Bullet_Mode"){
			Instantiate(Collect_Items_Sound);
			// The kind is taken from the instantiated prefab's clone name; any other name keeps
			// the current kind but still scores.
			if(other.name == "Bullet_1(Clone)"){
				Game_Controller.Bullet_Kind = 1;
			}else if(other.name == "Bullet_2(Clone)"){
				Game_Controller.Bullet_Kind = 2;
			}else if(other.name == "Bullet_3(Clone)"){
				Game_Controller.Bullet_Kind = 3;
			}
			Game_Controller.Add_Score(100);
			Destroy (other.gameObject);
		}else if(other.gameObject.tag == "Golden_Coin"){
			// Gold, silver and bronze coins are worth 200, 100 and 50.
			Game_Controller.Add_Score(200);
			Destroy (other.gameObject);
			Instantiate (Coin_Sound);
		}else if(other.gameObject.tag == "Silver_Coin"){
			Game_Controller.Add_Score(100);
			Destroy (other.gameObject);
			Instantiate (Coin_Sound);
		}else if(other.gameObject.tag == "Bronze_Coin"){
			Game_Controller.Add_Score(50);
			Destroy (other.gameObject);
			Instantiate (Coin_Sound);

		}
	}
}
