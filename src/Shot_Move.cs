/*
 * Moves a projectile and settles what happens when it hits a tagged target. Start caches the
 * scene's Game_Controller and sets a constant velocity along the shot's local right axis.
 * OnTriggerEnter first applies damage through the target's Enemy_Health, plus hit effects and
 * score. Then, in the same call, if health has reached zero, it runs the kill effects, the score
 * and the loot. Create_Coins, Create_Extra_Things and Create_Coin_Giants spawn the loot, all drawn
 * from Random.Range. A clone named "Bomb_Shot(Clone)" deals heavy damage, survives its hits and
 * places its effects at the target rather than at itself.
 */
using UnityEngine;

public class Shot_Move : MonoBehaviour {

	/// <summary>
	/// Units per second along transform.right, applied once in Start; nothing later changes the
	/// velocity.
	/// </summary>
	public float Speed;

	/// <summary>
	/// Prefabs spawned by OnTriggerEnter and the loot methods; each must have a value in the
	/// Inspector, or Instantiate gets a null original.
	/// </summary>
	public GameObject Rabbit_Hit;
	public GameObject Rabbit_Explosion;
	public GameObject Rabbit_Hit_Sound;

	public GameObject Rock_Hit;
	public GameObject Rock_Explosion;

	public GameObject Ufo_Hit;
	public GameObject Ufo_Explosion;

	public GameObject Bubble_Hit;
	public GameObject Bubble_Explosion;

	public GameObject Link_Explosion;
	public GameObject Iron_Carrot_Explosion;
	public GameObject Gift_Explosion;
	public GameObject Hat_Hit;

	/// <summary>
	/// Pickup prefabs read by Create_Extra_Things. Each is placed with its own rigidbody rotation,
	/// so each needs a Rigidbody.
	/// </summary>
	public GameObject Energy;
	public GameObject Bullet_1;
	public GameObject Bullet_2;
	public GameObject Bullet_3;
	public GameObject Bomb;
	public GameObject Sheild;
	public GameObject Camera_Shake;
	public GameObject Confused;
	public GameObject Umbrella;

	public GameObject Golden_Coin;
	public GameObject Silver_Coin;
	public GameObject Bronze_Coin;

	public GameObject Giant_Die;

	/// <summary>
	/// Set once in Start and used for every Add_Score call and for Bullet_Power; it stays null if
	/// no object carries the "GameController" tag.
	/// </summary>
	Game_Controller Game_Controller;
	void Start () {
		GameObject GameControllerObject = GameObject.FindGameObjectWithTag ("GameController");
		if (GameControllerObject != null) {
			Game_Controller = GameControllerObject.GetComponent <Game_Controller> ();
		} else {
			Debug.Log ("Can not find 'Game_Controller'!");
		}
		// Velocity is set only once, so the shot flies straight at Speed unless physics alters it.
		rigidbody.velocity = (transform.right) * Speed;
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Only the listed tags are handled, and each such target must carry Enemy_Health. Umbrella and
	/// Gift have no hit branch, so their hits only deal damage until the kill block runs.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Rabbit_TwoShot" || other.gameObject.tag == "Rock"
			|| other.gameObject.tag == "Ufo" || other.gameObject.tag == "Bubble" 
			|| other.gameObject.tag == "Link" || other.gameObject.tag == "Umbrella" 
			|| other.gameObject.tag == "Iron_Carrot" || other.gameObject.tag == "Hat"
			|| other.gameObject.tag == "Laser_Gun" || other.gameObject.tag == "Giant_Rabbit"
			|| other.gameObject.tag == "Gift")
		{
			// The damage block runs only on a live target. A target already at zero health skips
			// straight to the kill block below.
			if (other.GetComponent <Enemy_Health>().Health > 0)
			{
				// Unity names instances "<prefab>(Clone)", so this name test is how a bomb is told
				// apart. A bomb takes 50 health and stays alive, letting it pass through and hit
				// several targets.
				if (gameObject.name == "Bomb_Shot(Clone)")
					other.GetComponent <Enemy_Health>().Health -= 50;
				else
				{
					other.GetComponent <Enemy_Health>().Health--;
					// Destroy is deferred to the end of the frame, so the rest of this method can
					// still read this shot's rigidbody position and rotation.
					Destroy (gameObject);
				}
				// Effects are raised one unit above the impact point; the Hat branch raises them
				// to three.
				Vector3 v = new Vector3(0, 1, 0);
				if (other.gameObject.tag == "Rabbit_TwoShot")
				{
					// A bomb may be far from the contact point, so its effects appear at the
					// target's rigidbody; a normal shot places them where the shot is.
					if (gameObject.name == "Bomb_Shot(Clone)")
						Instantiate (Rabbit_Hit, other.rigidbody.position + v, rigidbody.rotation);
					else
						Instantiate (Rabbit_Hit, rigidbody.position + v, rigidbody.rotation);
					other.GetComponentInChildren <Animation> ().Play ("Hit");
					Game_Controller.Add_Score (50);
					Instantiate (Rabbit_Hit_Sound);
				}
				else if (other.gameObject.tag == "Rock")
				{
					if (gameObject.name == "Bomb_Shot(Clone)")
						Instantiate (Rock_Hit, other.rigidbody.position + v, rigidbody.rotation);
					else
						Instantiate (Rock_Hit, rigidbody.position + v, rigidbody.rotation);
					Game_Controller.Add_Score (100);
				}
				else if (other.gameObject.tag == "Ufo")
				{
					if (gameObject.name == "Bomb_Shot(Clone)")
						Instantiate (Ufo_Hit, other.rigidbody.position + v, rigidbody.rotation);
					else
						Instantiate (Ufo_Hit, rigidbody.position + v, rigidbody.rotation);
					Game_Controller.Add_Score (150);
				}
				else if (other.gameObject.tag == "Bubble")
				{
					if (gameObject.name == "Bomb_Shot(Clone)")
						Instantiate (Bubble_Hit, other.rigidbody.position + v, rigidbody.rotation);
					else
						Instantiate (Bubble_Hit, rigidbody.position + v, rigidbody.rotation);
					other.GetComponentInChildren <Animation> ().Play ("Bubble_Hit");
					// Flags the bubble's Bubble_Hit component so that it starts scaling after the
					// hit animation.
					other.GetComponent <Bubble_Hit> ().Can_Scale = true;
					Game_Controller.Add_Score (50);
				}
				else if (other.gameObject.tag == "Link")
				{
					// Link, Iron_Carrot and Laser_Gun reuse the Ufo_Hit effect; only the score
					// differs.
					if (gameObject.name == "Bomb_Shot(Clone)")
						Instantiate (Ufo_Hit, other.rigidbody.position + v, rigidbody.rotation);
					else
						Instantiate (Ufo_Hit, rigidbody.position + v, rigidbody.rotation);
					// The hit animation depends on whether the parent link has started falling.
					// The kill path below sets that flag when a rabbit in the link is killed.
					if (! other.gameObject.GetComponentInParent <Link_Rabbit_Fall>().Fall_Link)
					{
						other.GetComponentInChildren <Animation> ().Play ("Link_Hit");
					}
					else if (other.gameObject.GetComponentInParent <Link_Rabbit_Fall>().Fall_Link)
					{
						other.GetComponentInChildren <Animation> ().Play ("Link_Hit_Fall");
					}
					Game_Controller.Add_Score (100);
				}
				else if (other.gameObject.tag == "Iron_Carrot")
				{
					if (gameObject.name == "Bomb_Shot(Clone)")
						Instantiate (Ufo_Hit, other.rigidbody.position + v, rigidbody.rotation);
					else
						Instantiate (Ufo_Hit, rigidbody.position + v, rigidbody.rotation);
					Game_Controller.Add_Score (100);
				}
				else if (other.gameObject.tag == "Hat")
				{
					v.Set (0, 3, 0);
					if (gameObject.name == "Bomb_Shot(Clone)")
						Instantiate (Hat_Hit, other.rigidbody.position + v, rigidbody.rotation);
					else
						Instantiate (Hat_Hit, rigidbody.position + v, rigidbody.rotation);
					Game_Controller.Add_Score (100);
				}
				else if (other.gameObject.tag == "Laser_Gun")
				{
					if (gameObject.name == "Bomb_Shot(Clone)")
						Instantiate (Ufo_Hit, other.rigidbody.position + v, rigidbody.rotation);
					else
						Instantiate (Ufo_Hit, rigidbody.position + v, rigidbody.rotation);
					Game_Controller.Add_Score (100);
				}

				// This is a separate if, not part of the else-if chain, but the tags are
				// exclusive, so at most one hit branch runs.
				if (other.gameObject.tag == "Giant_Rabbit")
				{
					if (gameObject.name == "Bomb_Shot(Clone)")
						Instantiate (Rabbit_Hit, other.rigidbody.position + v, rigidbody.rotation);
					else
						Instantiate (Rabbit_Hit, rigidbody.position + v, rigidbody.rotation);
					other.GetComponentInChildren <Animation> ().Play ("Hit");
					Game_Controller.Add_Score (100);
					Instantiate (Rabbit_Hit_Sound);
				}
				// These four tags can drop a pickup on every damaging hit, not only on the kill,
				// and they drop again in the kill block.
				if (other.gameObject.tag == "Iron_Carrot" || other.gameObject.tag == "Hat" 
					|| other.gameObject.tag == "Laser_Gun" || other.gameObject.tag == "Giant_Rabbit")
					Create_Extra_Things(other);
			}
			// This is checked after the damage, so the hit that brings health to zero runs both
			// blocks in one call. For example, a rabbit at 1 health scores 50 for the hit plus 150
			// for the kill.
			if (other.GetComponent <Enemy_Health>().Health <= 0)
			{
				// A bomb is never destroyed by a kill; a normal shot is destroyed here in case the
				// damage block did not run.
				if (gameObject.name == "Bomb_Shot(Clone)")
				{}
				else
					Destroy (gameObject);
				// The target is destroyed at the end of the frame, so the loot calls below can
				// still read its rigidbody position.
				Destroy (other.gameObject);
				Vector3 vs = new Vector3 (0, 1, 0);
				if (other.gameObject.tag == "Rabbit_TwoShot")
				{
					if (gameObject.name == "Bomb_Shot(Clone)")
						Instantiate (Rabbit_Explosion, other.rigidbody.position + vs, rigidbody.rotation);
					else
						Instantiate (Rabbit_Explosion, rigidbody.position + vs, rigidbody.rotation);
					Game_Controller.Add_Score (150);
					Instantiate (Rabbit_Hit_Sound);
					// This rabbit variant leaves an Umbrella at the spot where it died.
					if (other.name == "Rabbit_Plan_O(Clone)")
						Instantiate (Umbrella, other.rigidbody.position, rigidbody.rotation);
					// Marks the enclosing link as falling, which the Link hit branch reads to
					// choose its animation.
					if (other.gameObject.GetComponentInParent <Link_Rabbit_Fall>())
					{
						other.gameObject.GetComponentInParent <Link_Rabbit_Fall>().Fall_Link = true;
					}
				}
				else if (other.gameObject.tag == "Rock")
				{
					Instantiate (Rock_Explosion, other.rigidbody.position + vs, rigidbody.rotation);
					Game_Controller.Add_Score (200);
				}
				else if (other.gameObject.tag == "Ufo")
				{
					Instantiate (Ufo_Explosion, other.rigidbody.position + vs, rigidbody.rotation);
					Game_Controller.Add_Score (250);
				}
				else if (other.gameObject.tag == "Bubble")
				{
					Instantiate (Bubble_Explosion, other.rigidbody.position + vs, rigidbody.rotation);
					// Only a bubble with a Bubble_Rabbit_Fall_Down parent passes on its rabbit
					// fall speed and sets the collider flag.
					if (other.GetComponentInParent <Bubble_Rabbit_Fall_Down>())
					{
						other.GetComponentInParent <Bubble_Rabbit_Fall_Down>().Speed = other.GetComponentInParent <Bubble_Rabbit_Fall_Down>().Speed_Of_Rabbits;
						other.GetComponentInParent <Bubble_Rabbit_Fall_Down>().Rabbit_Colider = true;
					}
					Game_Controller.Add_Score (300);
				}
				else if (other.gameObject.tag == "Link")
				{
					Instantiate (Link_Explosion, other.rigidbody.position + vs, other.rigidbody.rotation);
					Game_Controller.Add_Score (300);
				}
				else if (other.gameObject.tag == "Umbrella")
				{
					if (gameObject.name == "Bomb_Shot(Clone)")
						Instantiate (Rabbit_Explosion, other.rigidbody.position + vs, rigidbody.rotation);
					else
						Instantiate (Rabbit_Explosion, rigidbody.position + vs, rigidbody.rotation);
					Game_Controller.Add_Score (50);
				}
				else if (other.gameObject.tag == "Gift")
				{
					if (gameObject.name == "Bomb_Shot(Clone)")
						Instantiate (Gift_Explosion, other.rigidbody.position + vs, rigidbody.rotation);
					else
						Instantiate (Gift_Explosion, rigidbody.position + vs, rigidbody.rotation);
					Game_Controller.Add_Score (50);
				}
				else if (other.gameObject.tag == "Iron_Carrot")
				{
					Instantiate (Iron_Carrot_Explosion, other.rigidbody.position + vs, other.rigidbody.rotation);
					Game_Controller.Add_Score (1000);
					// Restarts the camera shake only when six or fewer shakes remain, so a longer
					// shake already running is not cut short. With Number_Of_Shake 10 and Counter
					// 2, 8 remain and nothing changes. With 6 and 4, 2 remain, so the shake resets
					// to 6 with Counter 0.
					if (GameObject.FindGameObjectWithTag ("MainCamera").GetComponent <Camera_Shake> ().Number_Of_Shake - 
					    GameObject.FindGameObjectWithTag ("MainCamera").GetComponent <Camera_Shake> ().Counter <= 6)
					{
						GameObject.FindGameObjectWithTag ("MainCamera").GetComponent <Camera_Shake> ().Number_Of_Shake = 6;
						GameObject.FindGameObjectWithTag ("MainCamera").GetComponent <Camera_Shake> ().Counter = 0;
						GameObject.FindGameObjectWithTag ("MainCamera").GetComponent <Camera_Shake> ().enabled = true;
					}

					// Spawns the death sequence and removes the giant six seconds later; Find
					// matches the first object with that exact name.
					Instantiate (Giant_Die);
					Destroy (GameObject.Find ("Giant_Plan_A(Clone)"), 6);
				}
				else if (other.gameObject.tag == "Hat")
				{
					// Removes the first object tagged "Hat", which may be other than the one hit;
					// the hit object itself is destroyed above anyway.
					Destroy (GameObject.FindGameObjectWithTag ("Hat"));
					Instantiate (Iron_Carrot_Explosion, other.rigidbody.position + vs, other.rigidbody.rotation);
					Game_Controller.Add_Score (1000);
					if (GameObject.FindGameObjectWithTag ("MainCamera").GetComponent <Camera_Shake> ().Number_Of_Shake - 
					    GameObject.FindGameObjectWithTag ("MainCamera").GetComponent <Camera_Shake> ().Counter <= 6)
					{
						GameObject.FindGameObjectWithTag ("MainCamera").GetComponent <Camera_Shake> ().Number_Of_Shake = 6;
						GameObject.FindGameObjectWithTag ("MainCamera").GetComponent <Camera_Shake> ().Counter = 0;
						GameObject.FindGameObjectWithTag ("MainCamera").GetComponent <Camera_Shake> ().enabled = true;
					}
					Instantiate (Giant_Die);
					Destroy (GameObject.Find ("Giant_Plan_B(Clone)"), 6);
				}
				else if (other.gameObject.tag == "Laser_Gun")
				{
					// Each gun is known by its scene name, and only the laser aimer and shot on
					// the same side are removed. Find returns just the first match of each.
					if (other.name == "Laser_Gun_Left")
					{
						if (GameObject.Find ("Left_Laser_Direction(Clone)"))
						{
							Destroy (GameObject.Find ("Left_Laser_Direction(Clone)"));
						}
						if (GameObject.Find ("Left_Laser_Shot(Clone)"))
						{
							Destroy (GameObject.Find ("Left_Laser_Shot(Clone)"));
						}
					}
					else if (other.name == "Laser_Gun_Middle")
					{
						if (GameObject.Find ("Middle_Laser_Direction(Clone)"))
						{
							Destroy (GameObject.Find ("Middle_Laser_Direction(Clone)"));
						}
						if (GameObject.Find ("Middle_Laser_Shot(Clone)"))
						{
							Destroy (GameObject.Find ("Middle_Laser_Shot(Clone)"));
						}
					}
					else if (other.name == "Laser_Gun_Right")
					{
						if (GameObject.Find ("Right_Laser_Direction(Clone)"))
						{
							Destroy (GameObject.Find ("Right_Laser_Direction(Clone)"));
						}
						if (GameObject.Find ("Right_Laser_Shot(Clone)"))
						{
							Destroy (GameObject.Find ("Right_Laser_Shot(Clone)"));
						}
					}

					Instantiate (Iron_Carrot_Explosion, other.rigidbody.position + vs, other.rigidbody.rotation);
					Game_Controller.Add_Score (500);

					if (GameObject.FindGameObjectWithTag ("MainCamera").GetComponent <Camera_Shake> ().Number_Of_Shake - 
					    GameObject.FindGameObjectWithTag ("MainCamera").GetComponent <Camera_Shake> ().Counter <= 6)
					{
						GameObject.FindGameObjectWithTag ("MainCamera").GetComponent <Camera_Shake> ().Number_Of_Shake = 6;
						GameObject.FindGameObjectWithTag ("MainCamera").GetComponent <Camera_Shake> ().Counter = 0;
						GameObject.FindGameObjectWithTag ("MainCamera").GetComponent <Camera_Shake> ().enabled = true;
					}
				}
				else if (other.gameObject.tag == "Giant_Rabbit")
				{
					// The giant's explosion is pushed three units along z as well as one up.
					vs.Set (0, 1, 3);
					Instantiate (Iron_Carrot_Explosion, other.rigidbody.position + vs, other.rigidbody.rotation);
					Game_Controller.Add_Score (1000);
					if (GameObject.FindGameObjectWithTag ("MainCamera").GetComponent <Camera_Shake> ().Number_Of_Shake - 
					    GameObject.FindGameObjectWithTag ("MainCamera").GetComponent <Camera_Shake> ().Counter <= 6)
					{
						GameObject.FindGameObjectWithTag ("MainCamera").GetComponent <Camera_Shake> ().Number_Of_Shake = 6;
						GameObject.FindGameObjectWithTag ("MainCamera").GetComponent <Camera_Shake> ().Counter = 0;
						GameObject.FindGameObjectWithTag ("MainCamera").GetComponent <Camera_Shake> ().enabled = true;
					}

					Instantiate (Giant_Die);
					Destroy (GameObject.Find ("Giant_Plan_D(Clone)"), 6);
				}

				// Ordinary targets get a random coin set from Create_Coins; the bosses get a
				// scattered spread from Create_Coin_Giants, where X sets how wide it is.
				if (other.gameObject.tag == "Rabbit_TwoShot" 
				    || other.gameObject.tag == "Rock" 
				    || other.gameObject.tag == "Ufo" 
				    || other.gameObject.tag == "Link" 
				    || other.gameObject.tag == "Umbrella"
				    || other.tag == "Gift")
				{
					Create_Coins (other);
					Create_Extra_Things (other);
				}
				else if (other.gameObject.tag == "Iron_Carrot")
				{
					Create_Extra_Things (other);
					// Iron_Carrot spreads its coins over plus or minus 4 on x, against 2 or 2.5
					// for the other bosses, and plus or minus 1 on z for all of them.
					Create_Coin_Giants (other, 4, 1);
				}
				else if (other.gameObject.tag == "Hat" || other.gameObject.tag == "Laser_Gun") 
				{
					Create_Extra_Things (other);
					Create_Coin_Giants (other, 2, 1);
				}
				else if (other.gameObject.tag == "Giant_Rabbit") 
				{
					Create_Extra_Things (other);
					Create_Coin_Giants (other, 2.5f, 1);
				}
			}
		}
	}

	/// <summary>
	/// Draws the number of coins dropped, then which coins, each at the bomb's target or at the
	/// shot's position.
	/// </summary>
	public void Create_Coins(Collider other)
	{
		// The integer Random.Range excludes its maximum, so this gives 1, 2 or 3, each a third of
		// the time. 1 drops one coin, 2 drops a pair and 3 drops all three.
		int random = Random.Range (1, 4);
		if (random == 1)
		{
			// A second draw of 1 to 3 picks which single coin drops, so each coin type has a one
			// in nine chance overall.
			random = Random.Range (1, 4);
			if (random == 1)
			{
				if (gameObject.name == "Bomb_Shot(Clone)")
					Instantiate (Golden_Coin, other.rigidbody.position, rigidbody.rotation);
				else
					Instantiate (Golden_Coin, rigidbody.position, rigidbody.rotation);
			}
			else if (random == 2)
			{
				if (gameObject.name == "Bomb_Shot(Clone)")
					Instantiate (Silver_Coin, other.rigidbody.position, rigidbody.rotation);
				else
					Instantiate (Silver_Coin, rigidbody.position, rigidbody.rotation);
			}
			else if (random == 3)
			{
				if (gameObject.name == "Bomb_Shot(Clone)")
					Instantiate (Bronze_Coin, other.rigidbody.position, rigidbody.rotation);
				else
					Instantiate (Bronze_Coin, rigidbody.position, rigidbody.rotation);
			}
		}
		else if (random == 2)
		{
			// This draw picks the pair of coins: gold with silver, gold with bronze, or silver
			// with bronze.
			random = Random.Range (1, 4);
			if (random == 1)
			{
				if (gameObject.name == "Bomb_Shot(Clone)")
				{
					Instantiate (Golden_Coin, other.rigidbody.position, rigidbody.rotation);
					Instantiate (Silver_Coin, other.rigidbody.position, rigidbody.rotation);
				}
				else
				{
					Instantiate (Golden_Coin, rigidbody.position, rigidbody.rotation);
					Instantiate (Silver_Coin, rigidbody.position, rigidbody.rotation);
				}
			}
			else if (random == 2)
			{
				if (gameObject.name == "Bomb_Shot(Clone)")
				{
					Instantiate (Golden_Coin, other.rigidbody.position, rigidbody.rotation);
					Instantiate (Bronze_Coin, other.rigidbody.position, rigidbody.rotation);
				}
				else
				{
					Instantiate (Golden_Coin, rigidbody.position, rigidbody.rotation);
					Instantiate (Bronze_Coin, rigidbody.position, rigidbody.rotation);
				}
			}
			else if (random == 3)
			{
				if (gameObject.name == "Bomb_Shot(Clone)")
				{
					Instantiate (Silver_Coin, other.rigidbody.position, rigidbody.rotation);
					Instantiate (Bronze_Coin, other.rigidbody.position, rigidbody.rotation);
				}
				else
				{
					Instantiate (Silver_Coin, rigidbody.position, rigidbody.rotation);
					Instantiate (Bronze_Coin, rigidbody.position, rigidbody.rotation);
				}
			}
		}
		else if (random == 3)
		{
			if (gameObject.name == "Bomb_Shot(Clone)")
			{
				Instantiate (Golden_Coin, other.rigidbody.position, rigidbody.rotation);
				Instantiate (Silver_Coin, other.rigidbody.position, rigidbody.rotation);
				Instantiate (Bronze_Coin, other.rigidbody.position, rigidbody.rotation);
			}
			else
			{
				Instantiate (Golden_Coin, rigidbody.position, rigidbody.rotation);
				Instantiate (Silver_Coin, rigidbody.position, rigidbody.rotation);
				Instantiate (Bronze_Coin, rigidbody.position, rigidbody.rotation);
			}
		}
	}

	/// <summary>
	/// Rolls for at most one pickup, and only while none of the six tagged pickups or modes exists
	/// in the scene, so only one is around at a time.
	/// </summary>
	public void Create_Extra_Things(Collider other)
	{
		if (! GameObject.FindGameObjectWithTag ("Energy")
		    && ! GameObject.FindGameObjectWithTag ("Sheild_Mode")
		    && ! GameObject.FindGameObjectWithTag ("Bomb_Mode")
		    && ! GameObject.FindGameObjectWithTag ("Bullet_Mode")
		    && ! GameObject.FindGameObjectWithTag ("Camera_Mode")
		    && ! GameObject.FindGameObjectWithTag ("Confused_Mode"))
		{
			// The integer range runs from 1 to 40 × Bullet_Power − 1, and eight values win, so
			// drops grow rarer as Bullet_Power rises. At power 1 each of the 39 values has a 1/39
			// chance, making a drop 8/39. At power 2 there are 79 values, making it 8/79.
			int random = Random.Range (1, 40 * Game_Controller.Bullet_Power);
			// The winning values are arbitrary picks within 1 to 39, so every prize is still
			// possible at power 1.
			if (random == 17)
			{
				if (gameObject.name == "Bomb_Shot(Clone)")
					Instantiate (Energy, other.rigidbody.position, Energy.rigidbody.rotation);
				else
					Instantiate (Energy, rigidbody.position, Energy.rigidbody.rotation);
			}
			else if (random == 7)
			{
				if (gameObject.name == "Bomb_Shot(Clone)")
					Instantiate (Bullet_1, other.rigidbody.position, Bullet_1.rigidbody.rotation);
				else
					Instantiate (Bullet_1, rigidbody.position, Bullet_1.rigidbody.rotation);
			}
			else if (random == 24)
			{
				if (gameObject.name == "Bomb_Shot(Clone)")
					Instantiate (Bullet_2, other.rigidbody.position, Bullet_2.rigidbody.rotation);
				else
					Instantiate (Bullet_2, rigidbody.position, Bullet_2.rigidbody.rotation);
			}
			else if (random == 27)
			{
				if (gameObject.name == "Bomb_Shot(Clone)")
					Instantiate (Bullet_3, other.rigidbody.position, Bullet_3.rigidbody.rotation);
				else
					Instantiate (Bullet_3, rigidbody.position, Bullet_3.rigidbody.rotation);
			}
			else if (random == 29)
			{
				if (gameObject.name == "Bomb_Shot(Clone)")
					Instantiate (Confused, other.rigidbody.position, Confused.rigidbody.rotation);
				else
					Instantiate (Confused, rigidbody.position, Confused.rigidbody.rotation);
			}
			else if (random == 32)
			{
				// The Bomb pickup is skipped while the "Gui_Bomb" display is active, so its roll
				// then gives nothing.
				if (! GameObject.Find ("Gui_Bomb").GetComponent <Gui_Texture_Pos_Scale> ().enabled)
				{
					if (gameObject.name == "Bomb_Shot(Clone)")
						Instantiate (Bomb, other.rigidbody.position, Bomb.rigidbody.rotation);
					else
						Instantiate (Bomb, rigidbody.position, Bomb.rigidbody.rotation);
				}
			}
			else if (random == 36)
			{
				if (gameObject.name == "Bomb_Shot(Clone)")
					Instantiate (Sheild, other.rigidbody.position, Sheild.rigidbody.rotation);
				else
					Instantiate (Sheild, rigidbody.position, Sheild.rigidbody.rotation);
			}
			else if (random == 39)
			{
				if (gameObject.name == "Bomb_Shot(Clone)")
					Instantiate (Camera_Shake, other.rigidbody.position, Camera_Shake.rigidbody.rotation);
				else
					Instantiate (Camera_Shake, rigidbody.position, Camera_Shake.rigidbody.rotation);
			}
		}
	}

	/// <summary>
	/// Scatters thirteen coins around the target: four gold, five silver and four bronze. Each
	/// takes its own offset in the flat x–z plane, within ±X and ±Z.
	/// </summary>
	public void Create_Coin_Giants(Collider other, float X, float Z)
	{
		// The float Random.Range includes both ends, so an offset can fall anywhere from −X to X.
		// For example, X = 2.5 allows x offsets from −2.5 to 2.5.
		Vector3 v = new Vector3 (Random.Range (-X, X), 0, Random.Range (-Z, Z));
		// Coins always appear at the target's rigidbody position, whichever kind of shot landed
		// the kill.
		Instantiate (Golden_Coin, other.rigidbody.position + v, rigidbody.rotation);
		v = new Vector3 (Random.Range (-X, X), 0, Random.Range (-Z, Z));
		Instantiate (Silver_Coin, other.rigidbody.position + v, rigidbody.rotation);
		v = new Vector3 (Random.Range (-X, X), 0, Random.Range (-Z, Z));
		Instantiate (Bronze_Coin, other.rigidbody.position + v, rigidbody.rotation);

		v = new Vector3 (Random.Range (-X, X), 0, Random.Range (-Z, Z));
		Instantiate (Golden_Coin, other.rigidbody.position + v, rigidbody.rotation);
		v = new Vector3 (Random.Range (-X, X), 0, Random.Range (-Z, Z));
		Instantiate (Silver_Coin, other.rigidbody.position + v, rigidbody.rotation);
		v = new Vector3 (Random.Range (-X, X), 0, Random.Range (-Z, Z));
		Instantiate (Bronze_Coin, other.rigidbody.position + v, rigidbody.rotation);

		v = new Vector3 (Random.Range (-X, X), 0, Random.Range (-Z, Z));
		Instantiate (Golden_Coin, other.rigidbody.position + v, rigidbody.rotation);
		v = new Vector3 (Random.Range (-X, X), 0, Random.Range (-Z, Z));
		Instantiate (Silver_Coin, other.rigidbody.position + v, rigidbody.rotation);
		v = new Vector3 (Random.Range (-X, X), 0, Random.Range (-Z, Z));
		Instantiate (Bronze_Coin, other.rigidbody.position + v, rigidbody.rotation);

		v = new Vector3 (Random.Range (-X, X), 0, Random.Range (-Z, Z));
		Instantiate (Silver_Coin, other.rigidbody.position + v, rigidbody.rotation);

		v = new Vector3 (Random.Range (-X, X), 0, Random.Range (-Z, Z));
		Instantiate (Golden_Coin, other.rigidbody.position + v, rigidbody.rotation);
		v = new Vector3 (Random.Range (-X, X), 0, Random.Range (-Z, Z));
		Instantiate (Silver_Coin, other.rigidbody.position + v, rigidbody.rotation);
		v = new Vector3 (Random.Range (-X, X), 0, Random.Range (-Z, Z));
		Instantiate (Bronze_Coin, other.rigidbody.position + v, rigidbody.rotation);
	}
}
