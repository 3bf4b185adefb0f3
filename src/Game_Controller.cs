/*
 * Runs the match loop for one scene. Each frame it counts live enemies, cools weapon heat, speeds
 * the game up every fifth level step and, while End_Plan is true, rolls the next enemy plan from a
 * normal, giant or gift pool, skipping recent picks. Organize_Level_Time then shows the picked
 * plan's name and level-section text and instantiates its prefab a couple of seconds later.
 * Giant_Plan diverts rolls to the giant pool when Level_Counter reaches 12, and Giant_Dead later
 * clears that flag. Add_Score grants extra lives, Check_Lives respawns the player or ends the
 * game, and Pause_Game toggles time, audio and the pause menu fade.
 */
using UnityEngine;

public class Game_Controller : MonoBehaviour 
{
	public GameObject Player;
	/// <summary>
	/// Weapon heat on a 0–100 scale. Update cools it, locks firing at 100, and the heat bar shows
	/// it as a 0–1 fraction.
	/// </summary>
	public int Heat_Threshold = 0;
	/// <summary>
	/// Seconds between cooling steps; Heat_Delay holds the Time.time of the next step.
	/// </summary>
	public float Heat_Rate;
	private float  Heat_Delay;
	
	public int Lives = 3; 
	
	public int Bullet_Kind = 1;
	
	// At First Bullet Power is 1
	public int Bullet_Power = 1; 
	
	public double Score = 0;
	
	// This Data Switch Plans
	
	//At This Version Of Game You Can See Rand Or Permissible Combination That Perform With Doing Condition.
	private int Rand;
	/// <summary>
	/// The last four accepted normal plan numbers, newest in Temp_Rand_1; a roll matching any of
	/// them is rejected. Zero marks an empty slot, which no roll of 1–16 can match.
	/// </summary>
	private int Temp_Rand_1,Temp_Rand_2,Temp_Rand_3,Temp_Rand_4;
	/// <summary>
	/// The same history for giant plans 17–20. Rolling checks only the first three, and
	/// Temp_Rand_Giant_4 is read only when the gift plan decides Is_Giant_Killer.
	/// </summary>
	private int Temp_Rand_Giant_1,Temp_Rand_Giant_2,Temp_Rand_Giant_3,Temp_Rand_Giant_4;
	
	/// <summary>
	/// Set when a gift plan spawns after at least four giant plans have been accepted.
	/// </summary>
	public bool Is_Giant_Killer;
	
	/// <summary>
	/// True when the current plan is over and Update may roll the next one; accepting a plan clears
	/// it. Within this class only Giant_Plan sets it back to true.
	/// </summary>
	public bool End_Plan = true;
	
	public GameObject Plan_1;
 	public GameObject Plan_2;
	public GameObject Plan_3;
	public GameObject Plan_4;
	public GameObject Plan_5;
	public GameObject Plan_6;
	public GameObject Plan_7;
	public GameObject Plan_8;
	public GameObject Plan_9;
	public GameObject Plan_10;
	public GameObject Plan_11;
	public GameObject Plan_12;
	public GameObject Plan_13;
	public GameObject Plan_14;
	public GameObject Plan_15;
	public GameObject Plan_16;
	public GameObject Plan_1_Giant;
	public GameObject Plan_2_Giant;
	public GameObject Plan_3_Giant;
	public GameObject Plan_4_Giant;
	public GameObject Plan_Gift;
	
	public GUIText Gui_Score;
	public GUIText Gui_Lives;
	
	public GUIText Gui_Power;
	
	public GameObject Overheat;
	
	/// <summary>
	/// Spawn point for the Overheat effect, looked up by the "Spawn" tag once a Player exists.
	/// </summary>
	private Transform Source;
	
	public int Temp_Sky_Number = 1; 
	
	public bool Can_Shoot = true;
	
	public int Count = 0; //Count Of enemies
	
	/// <summary>
	/// Counts accepted normal plans, plus one extra step after each speed-up at 5 and 10.
	/// Giant_Plan resets it to 0 at 12.
	/// </summary>
	public int Level_Counter = 0;
	
	/// <summary>
	/// Multiplier applied to Game_Speed_Factor each time Level_Counter reaches a nonzero multiple
	/// of 5.
	/// </summary>
	public float Const_Factor;
	public float Game_Speed_Factor = 1.0f;
	
	public int Levels_Number = 1;
	
	public int Section_Number = 0;
	public GUIText Gui_Level_And_Section;
	
	/// <summary>
	/// 1–3, choosing which of three names the rabbit plans show; it is not rolled for plans 7, 8, 9
	/// and 12.
	/// </summary>
	private int Rand_Name;
	
	/// <summary>
	/// The inspector value is the delay in seconds from accepting a plan to its reference time.
	/// Start copies it to Temp_Level_Start_Time, then Update overwrites this field with the
	/// absolute Time.time of that reference.
	/// </summary>
	public float Level_Start_Time;
	private float Temp_Level_Start_Time;
	
	/// <summary>
	/// True from a plan's acceptance until its prefab is instantiated; Organize_Level_Time runs
	/// only while it is set.
	/// </summary>
	private bool Can_Create = false;
	
	/// <summary>
	/// Score must strictly exceed this for the next extra life; each life raises it by 100000.
	/// </summary>
	private double Score_To_Extra_Life = 100000;
	
	public AudioClip Bullet_Charge;
	public AudioClip Bullet_Heat;
	public GameObject No_Lives_Sound;
	public GameObject Extra_Life_Sound;
	public GameObject TimeOut_Sound;
	
	/// <summary>
	/// Copied each frame from the start size of the player's child particle system while a player
	/// exists.
	/// </summary>
	public float Save_Rocket_Flame = 1.5f;
	
	public GameObject Game_Over_Check_Profile;
	
	/// <summary>
	/// Route the next roll to the giant pool 17–20 or to the gift plan 21. If both are false the
	/// normal pool 1–16 is used, and if both are true no branch rolls.
	/// </summary>
	public bool Go_To_Giant_Plan = false;
	public bool Go_To_Gift_Plan = false;
	public bool Go_To_Levels_Plan = false;
	
	/// <summary>
	/// Set once lives run out; it stops any further plan rolls in Update.
	/// </summary>
	private bool Game_Over;
	
	/// <summary>
	/// Set by Giant_Dead after it stops the music; on resume, Pause_Game then leaves looping
	/// sources stopped.
	/// </summary>
	public bool Not_Play = false;
	
	void Start () 
	{
		Temp_Rand_1 = Temp_Rand_2 = Temp_Rand_3 = Temp_Rand_4 = 0;
		Temp_Rand_Giant_1 = Temp_Rand_Giant_2 = Temp_Rand_Giant_3 = 0;
		Temp_Level_Start_Time = Level_Start_Time;
		
		// Random.Range with int bounds excludes the maximum, so this gives 1, 2 or 3.
		Bullet_Kind = Random.Range (1, 4);
		
		// Font sizes follow the language read by File_Read; any other value keeps the sizes set in
		// the scene.
		if(GameObject.Find("File_Reader").GetComponent<File_Read>().Language == "Persian")
		{
			GameObject.Find("Gui_Level_And_Section").GetComponent<GUIText>().fontSize = 100;
			GameObject.Find("Gui_Score").GetComponent<GUIText>().fontSize = 35;
			GameObject.Find("Gui_Lives").GetComponent<GUIText>().fontSize = 35;
			GameObject.Find("Gui_Power").GetComponent<GUIText>().fontSize = 35;
		}
		else if(GameObject.Find("File_Reader").GetComponent<File_Read>().Language == "English")
		{
			GameObject.Find("Gui_Level_And_Section").GetComponent<GUIText>().fontSize = 96;
			GameObject.Find("Gui_Score").GetComponent<GUIText>().fontSize = 31;
			GameObject.Find("Gui_Lives").GetComponent<GUIText>().fontSize = 31;
			GameObject.Find("Gui_Power").GetComponent<GUIText>().fontSize = 31;
		}
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Cached once. The lookup waits until a Player exists, and Source is then used as the
		// Overheat spawn position.
		if(!Source && GameObject.FindGameObjectWithTag("Player"))
		{
			Source = GameObject.FindGameObjectWithTag("Spawn").transform;
		}
		
		// Total of all objects with these seven tags; the else branch only covers the zero case.
		if(GameObject.FindGameObjectsWithTag("Rabbit_TwoShot").Length + GameObject.FindGameObjectsWithTag("Rock").Length
			+ GameObject.FindGameObjectsWithTag("Ufo").Length + GameObject.FindGameObjectsWithTag("Bubble").Length
			+ GameObject.FindGameObjectsWithTag("Link").Length + GameObject.FindGameObjectsWithTag("Gift").Length
			+ GameObject.FindGameObjectsWithTag("Umbrella").Length != 0)
		{
			Count = GameObject.FindGameObjectsWithTag("Rabbit_TwoShot").Length + GameObject.FindGameObjectsWithTag("Rock").Length
			+ GameObject.FindGameObjectsWithTag("Ufo").Length + GameObject.FindGameObjectsWithTag("Bubble").Length
			+ GameObject.FindGameObjectsWithTag("Link").Length + GameObject.FindGameObjectsWithTag("Gift").Length
			+ GameObject.FindGameObjectsWithTag("Umbrella").Length;
		}
		else
		{
			Count = 0;
		}
		
		if(GameObject.FindGameObjectWithTag("Player"))
			Save_Rocket_Flame = GameObject.FindGameObjectWithTag("Player").GetComponentInChildren<ParticleSystem>().startSize;
		
		// Cooling runs one step per Heat_Rate seconds: 2 points while firing is allowed, 3 while
		// locked. From a locked 100, 33 steps reach 1 and the 34th reaches -2, which is clamped to
		// 0 and unlocks firing with the charge sound.
		if(Heat_Threshold > 0)
		{
			if(Time.time > Heat_Delay)
			{
				if(Can_Shoot)
					Heat_Threshold -= 2;
				else if(!Can_Shoot)
				{
					Heat_Threshold -= 3;
				}
	
				Heat_Delay = Heat_Rate + Time.time;
				if(Heat_Threshold <= 0)
				{
					Heat_Threshold = 0;
					if(!Can_Shoot)
					{
						Can_Shoot = true;
						if(GameObject.FindGameObjectWithTag("Player") != null)
						{
							GameObject.FindGameObjectWithTag("Player").GetComponent<AudioSource>().PlayOneShot(Bullet_Charge);
						}	
					}	
				}
			}
		}
		
		// Reaching 100 clamps heat, locks firing, and plays the overheat sound and effect at
		// Source if a player is present.
		if(Heat_Threshold >= 100)
		{
			Heat_Threshold = 100;
			Can_Shoot = false;
			if(GameObject.FindGameObjectWithTag("Player") != null)
			{
				GameObject.FindGameObjectWithTag("Player").GetComponent<AudioSource>().PlayOneShot(Bullet_Heat);
				Instantiate(Overheat, Source.position, Source.rotation);
			}
		}
		
		// Fires on a nonzero multiple of 5, then bumps the counter so it does not fire again next
		// frame. With the counter at 5, the factor is multiplied once and the counter becomes 6.
		if(Level_Counter % 5 == 0 && Level_Counter != 0)
		{
			Game_Speed_Factor *= Const_Factor;
			Level_Counter++;
		}
		
		// Rolling happens only between plans. A rejected roll leaves End_Plan true, so the roll is
		// retried next frame.
		if(End_Plan && !Game_Over)
		{
			if(Go_To_Giant_Plan == false && Go_To_Gift_Plan == false)
			{
				
				Rand = Random.Range(1,17);
				
				// Rolls matching any of the last four picks are skipped, so at least 12 of the 16
				// plans are eligible on each roll.
				if(Rand == Temp_Rand_1 || Rand == Temp_Rand_2 || Rand == Temp_Rand_3 || Rand == Temp_Rand_4)
				{
					// Don`t do any thing.
				}
				else if(Rand == 1)
				{
					// Each accepted pick shifts the history, arms Can_Create, ends the waiting
					// state and advances both counters. Plans whose name varies also roll
					// Rand_Name 1–3; branches 7, 8, 9 and 12 skip that roll.
					Temp_Rand_4 = Temp_Rand_3;
					Temp_Rand_3 = Temp_Rand_2;
					Temp_Rand_2 = Temp_Rand_1;
					Temp_Rand_1 = Rand;
					Can_Create = true;
					
					End_Plan = false;
					Level_Counter++;	
					Section_Number++;
					Rand_Name = Random.Range(1,4);
				}
				else if(Rand == 2)
				{
					Temp_Rand_4 = Temp_Rand_3;
					Temp_Rand_3 = Temp_Rand_2;
					Temp_Rand_2 = Temp_Rand_1;
					Temp_Rand_1 = Rand;
					Can_Create = true;
				
					End_Plan = false;
					Level_Counter++;	
					Section_Number++;
					Rand_Name = Random.Range(1,4);
				}
				else if(Rand == 3)
				{
					Temp_Rand_4 = Temp_Rand_3;
					Temp_Rand_3 = Temp_Rand_2;
					Temp_Rand_2 = Temp_Rand_1;
					Temp_Rand_1 = Rand;
					Can_Create = true;
				
					End_Plan = false;
					Level_Counter++;	
					Section_Number++;
					Rand_Name = Random.Range(1,4);
				}	
				else if(Rand == 4)
				{
					Temp_Rand_4 = Temp_Rand_3;
					Temp_Rand_3 = Temp_Rand_2;
					Temp_Rand_2 = Temp_Rand_1;
					Temp_Rand_1 = Rand;
					Can_Create = true;
				
					End_Plan = false;
					Level_Counter++;	
					Section_Number++;
					Rand_Name = Random.Range(1,4);
				}
				else if(Rand == 5)
				{
					Temp_Rand_4 = Temp_Rand_3;
					Temp_Rand_3 = Temp_Rand_2;
					Temp_Rand_2 = Temp_Rand_1;
					Temp_Rand_1 = Rand;
					Can_Create = true;
				
					End_Plan = false;
					Level_Counter++;	
					Section_Number++;
					Rand_Name = Random.Range(1,4);
				}
				else if(Rand == 6)
				{
					Temp_Rand_4 = Temp_Rand_3;
					Temp_Rand_3 = Temp_Rand_2;
					Temp_Rand_2 = Temp_Rand_1;
					Temp_Rand_1 = Rand;
					Can_Create = true;
				
					End_Plan = false;
					Level_Counter++;	
					Section_Number++;
					Rand_Name = Random.Range(1,4);
				}
				else if(Rand == 7)
				{
					Temp_Rand_4 = Temp_Rand_3;
					Temp_Rand_3 = Temp_Rand_2;
					Temp_Rand_2 = Temp_Rand_1;
					Temp_Rand_1 = Rand;
					Can_Create = true;
				
					End_Plan = false;
					Level_Counter++;	
					Section_Number++;
				}
				else if(Rand == 8)
				{
					Temp_Rand_4 = Temp_Rand_3;
					Temp_Rand_3 = Temp_Rand_2;
					Temp_Rand_2 = Temp_Rand_1;
					Temp_Rand_1 = Rand;
					Can_Create = true;
				
					End_Plan = false;
					Level_Counter++;	
					Section_Number++;
				}
				else if(Rand == 9)
				{
					Temp_Rand_4 = Temp_Rand_3;
					Temp_Rand_3 = Temp_Rand_2;
					Temp_Rand_2 = Temp_Rand_1;
					Temp_Rand_1 = Rand;
					Can_Create = true;
				
					End_Plan = false;
					Level_Counter++;	
					Section_Number++;
				}
				else if(Rand == 10)
				{
					Temp_Rand_4 = Temp_Rand_3;
					Temp_Rand_3 = Temp_Rand_2;
					Temp_Rand_2 = Temp_Rand_1;
					Temp_Rand_1 = Rand;
					Can_Create = true;
				
					End_Plan = false;
					Level_Counter++;	
					Section_Number++;
					Rand_Name = Random.Range(1,4);
				}
				else if(Rand == 11)
				{
					Temp_Rand_4 = Temp_Rand_3;
					Temp_Rand_3 = Temp_Rand_2;
					Temp_Rand_2 = Temp_Rand_1;
					Temp_Rand_1 = Rand;
					Can_Create = true;
				
					End_Plan = false;
					Level_Counter++;	
					Section_Number++;
					Rand_Name = Random.Range(1,4);
				}
				else if(Rand == 12)
				{
					Temp_Rand_4 = Temp_Rand_3;
					Temp_Rand_3 = Temp_Rand_2;
					Temp_Rand_2 = Temp_Rand_1;
					Temp_Rand_1 = Rand;
					Can_Create = true;
				
					End_Plan = false;
					Level_Counter++;	
					Section_Number++;
				}
				else if(Rand == 13)
				{
					Temp_Rand_4 = Temp_Rand_3;
					Temp_Rand_3 = Temp_Rand_2;
					Temp_Rand_2 = Temp_Rand_1;
					Temp_Rand_1 = Rand;
					Can_Create = true;
				
					End_Plan = false;
					Level_Counter++;	
					Section_Number++;
					Rand_Name = Random.Range(1,4);
				}
				else if(Rand == 14)
				{
					Temp_Rand_4 = Temp_Rand_3;
					Temp_Rand_3 = Temp_Rand_2;
					Temp_Rand_2 = Temp_Rand_1;
					Temp_Rand_1 = Rand;
					Can_Create = true;
				
					End_Plan = false;
					Level_Counter++;	
					Section_Number++;
					Rand_Name = Random.Range(1,4);
				}
				else if(Rand == 15)
				{
					Temp_Rand_4 = Temp_Rand_3;
					Temp_Rand_3 = Temp_Rand_2;
					Temp_Rand_2 = Temp_Rand_1;
					Temp_Rand_1 = Rand;
					Can_Create = true;
				
					End_Plan = false;
					Level_Counter++;	
					Section_Number++;
					Rand_Name = Random.Range(1,4);
				}
				else if(Rand == 16)
				{
					Temp_Rand_4 = Temp_Rand_3;
					Temp_Rand_3 = Temp_Rand_2;
					Temp_Rand_2 = Temp_Rand_1;
					Temp_Rand_1 = Rand;
					Can_Create = true;
				
					End_Plan = false;
					Level_Counter++;	
					Section_Number++;
					Rand_Name = Random.Range(1,4);
				}
				
				// Runs on every rolling frame but acts only when Level_Counter is 12. From 0,
				// picks 1–5 reach 5, the bump makes 6, picks 6–9 reach 10, the bump makes 11, and
				// pick 10 reaches 12. Giant_Plan then resets End_Plan and Can_Create, so nine
				// normal plans spawn and the tenth is dropped, though its history and
				// Section_Number updates remain.
				Giant_Plan();
			} else if(Go_To_Giant_Plan == true && Go_To_Gift_Plan == false)
			{
				
				// 17–20 inclusive. Only the last three giant picks are excluded, so once all four
				// have appeared the giants repeat in order: after 17, 18, 19, 20, only 17 passes.
				Rand = Random.Range(17,21);
				
				if(Rand == Temp_Rand_Giant_1 || Rand == Temp_Rand_Giant_2 || Rand == Temp_Rand_Giant_3)
				{
				}
				else if(Rand == 17)
				{
					// Giant picks leave Level_Counter and Section_Number unchanged.
					Temp_Rand_Giant_4 = Temp_Rand_Giant_3;
					Temp_Rand_Giant_3 = Temp_Rand_Giant_2;
					Temp_Rand_Giant_2 = Temp_Rand_Giant_1;
					Temp_Rand_Giant_1 = Rand;
					Can_Create = true;
					
					End_Plan = false;
				}
				else if(Rand == 18)
				{
					Temp_Rand_Giant_4 = Temp_Rand_Giant_3;
					Temp_Rand_Giant_3 = Temp_Rand_Giant_2;
					Temp_Rand_Giant_2 = Temp_Rand_Giant_1;
					Temp_Rand_Giant_1 = Rand;
					Can_Create = true;
					
					End_Plan = false;
				}
				else if(Rand == 19)
				{
					Temp_Rand_Giant_4 = Temp_Rand_Giant_3;
					Temp_Rand_Giant_3 = Temp_Rand_Giant_2;
					Temp_Rand_Giant_2 = Temp_Rand_Giant_1;
					Temp_Rand_Giant_1 = Rand;
					Can_Create = true;
					
					End_Plan = false;
				}
				else if(Rand == 20)
				{
					Temp_Rand_Giant_4 = Temp_Rand_Giant_3;
					Temp_Rand_Giant_3 = Temp_Rand_Giant_2;
					Temp_Rand_Giant_2 = Temp_Rand_Giant_1;
					Temp_Rand_Giant_1 = Rand;
					Can_Create = true;
					
					End_Plan = false;
				}
			} else if(Go_To_Giant_Plan == false && Go_To_Gift_Plan == true)
			{
				// The gift plan is fixed at 21 and shifts only the two newest history slots, so
				// the old Temp_Rand_2 drops out while slots 3 and 4 stay. 21 never matches a 1–16
				// roll.
				Rand = 21;
				Temp_Rand_2 = Temp_Rand_1;
				Temp_Rand_1 = Rand;
				Can_Create = true;
					
				End_Plan = false;
				
			} 
			
			// Runs on every rolling frame, so the reference time ends up Temp_Level_Start_Time
			// seconds after the frame that accepted the pick.
			Level_Start_Time = Time.time + Temp_Level_Start_Time;
			
		}
		else if(!End_Plan && Can_Create)
		{
			// Runs every frame between acceptance and instantiation.
			Organize_Level_Time(Rand);
		}
		
		Gui_Score.text = Score.ToString();
		Gui_Lives.text = Lives.ToString();
		Gui_Power.text = Bullet_Power.ToString();
		
		// The float cast keeps the fraction: heat 45 gives 0.45, where integer division would give
		// 0.
		GameObject.Find("Gui_Heat").GetComponent<Progress_Bar>().Variable_To_Display = (float)Heat_Threshold/100;
	}
	
	/// <summary>
	/// Adds points and grants a life each time Score strictly exceeds the threshold. The 1000 bonus
	/// goes through Add_Score again, so one large award can cross several thresholds. From 0,
	/// adding 350000 grants lives at 100000, 200000 and 300000, ending at 353000 with the next
	/// threshold at 400000.
	/// </summary>
	public void Add_Score(double Value)
	{
		Score += Value;
		
		if(Score > Score_To_Extra_Life)
		{
			Instantiate(Extra_Life_Sound);
			
			GameObject.Find("Extra_Life").GetComponent<Extra_Life_Hide>().Want_To_Hide = true;
			
			Score_To_Extra_Life += 100000;
			Lives ++;
			
			Add_Score(1000);
		}
	}
	
	/// <summary>
	/// Drives one plan's intro by Time.time against Level_Start_Time T. During (T-1, T+0.5) it
	/// shows the name and level-section text, during [T+1, T+2] it hides them, and after T+2 it
	/// instantiates the plan once. With T = 13, the name shows from 12 to 13.5, is hidden from 14
	/// to 15, and the prefab appears on the first frame after 15.
	/// </summary>
	public void Organize_Level_Time(int Level_Number)
	{
		// Reached every frame in this window, so the name is set again each frame; Rand_Name is
		// fixed per pick, so it stays the same.
		if(Time.time > (Level_Start_Time - 1) && Time.time < (Level_Start_Time + 0.5))
		{
			// These twelve plans use the three rabbit names chosen by Rand_Name.
			if(Level_Number == 1 || Level_Number == 2 || Level_Number == 3 || Level_Number == 4 || 
				Level_Number == 5 || Level_Number == 6 || Level_Number == 10 || Level_Number == 11 ||
				Level_Number == 13 || Level_Number == 14 || Level_Number == 15 || Level_Number == 16)
			{
				if(Rand_Name == 1)
				{
					GameObject.Find("Gui_Levels_Name").GetComponent<Level_Name>().Choose_Name("Ribbo_Attack");
					
					
				}
				else if(Rand_Name == 2)
				{
					GameObject.Find("Gui_Levels_Name").GetComponent<Level_Name>().Choose_Name("Ribbos");
					
				}
				else if(Rand_Name == 3)
				{
					GameObject.Find("Gui_Levels_Name").GetComponent<Level_Name>().Choose_Name("Troublous_Rabbits");
					
				}
			}
			else if(Level_Number == 7 || Level_Number == 8 || Level_Number == 9)
			{
				GameObject.Find("Gui_Levels_Name").GetComponent<Level_Name>().Choose_Name("Asteroid");
				
				
			}
			else if(Level_Number == 12)
			{
				GameObject.Find("Gui_Levels_Name").GetComponent<Level_Name>().Choose_Name("Bubbles");
				
				
			} else if(Level_Number == 17)
			{
				GameObject.Find("Gui_Levels_Name").GetComponent<Level_Name>().Choose_Name("Iron_Carrot");
				
				
			} else if(Level_Number == 18)
			{
				GameObject.Find("Gui_Levels_Name").GetComponent<Level_Name>().Choose_Name("Magical_Hat");
				
				
			} else if(Level_Number == 19)
			{
				GameObject.Find("Gui_Levels_Name").GetComponent<Level_Name>().Choose_Name("Lasers");
				
				
			} else if(Level_Number == 20)
			{
				GameObject.Find("Gui_Levels_Name").GetComponent<Level_Name>().Choose_Name("Giant_Rabbit");
				
				
			} else if(Level_Number == 21)
			{
				GameObject.Find("Gui_Levels_Name").GetComponent<Level_Name>().Choose_Name("Gift");
				
				
			}
			
			GameObject.Find ("Gui_Levels_Name").GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
			
			// The gift plan gets no level-section text.
			if(Level_Number != 21)
			{
				Gui_Level_And_Section.text = Levels_Number.ToString() + " - " + Section_Number.ToString();
			}
			
		}
		else if(Time.time >= (Level_Start_Time + 1) && Time.time <= (Level_Start_Time + 2) )
		{
			GameObject.Find("Gui_Levels_Name").GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
			
			Gui_Level_And_Section.text = string.Empty;
		}
		else if(Time.time > Level_Start_Time + 2)
		{
			if(Level_Number == 1 && Can_Create)
			{
				Instantiate(Plan_1);
				Can_Create = false;
			}	
			else if(Level_Number == 2 && Can_Create)
			{
				Instantiate(Plan_2);
				Can_Create = false;
			}
			else if(Level_Number == 3 && Can_Create)
			{
				Instantiate(Plan_3);
				Can_Create = false;
			}
			else if(Level_Number == 4 && Can_Create)
			{
				Instantiate(Plan_4);
				Can_Create = false;
			}
			else if(Level_Number == 5 && Can_Create)
			{
				Instantiate(Plan_5);
				Can_Create = false;
			}
			else if(Level_Number == 6 && Can_Create)
			{
				Instantiate(Plan_6);
				Can_Create = false;
			}
			else if(Level_Number == 7 && Can_Create)
			{
				Instantiate(Plan_7);
				Can_Create = false;
			}
			else if(Level_Number == 8 && Can_Create)
			{
				Instantiate(Plan_8);
				Can_Create = false;
			}
			else if(Level_Number == 9 && Can_Create)
			{
				Instantiate(Plan_9);
				Can_Create = false;
			}
			else if(Level_Number == 10 && Can_Create)
			{
				Instantiate(Plan_10);
				Can_Create = false;
			}
			else if(Level_Number == 11 && Can_Create)
			{
				Instantiate(Plan_11);
				Can_Create = false;
			}
			else if(Level_Number == 12 && Can_Create)
			{
				Instantiate(Plan_12);
				Can_Create = false;
			}
			else if(Level_Number == 13 && Can_Create)
			{
				Instantiate(Plan_13);
				Can_Create = false;
			}
			else if(Level_Number == 14 && Can_Create)
			{
				Instantiate(Plan_14);
				Can_Create = false;
			}
			else if(Level_Number == 15 && Can_Create)
			{
				Instantiate(Plan_15);
				Can_Create = false;
			}
			else if(Level_Number == 16 && Can_Create)
			{
				Instantiate(Plan_16);
				Can_Create = false;
			}
			else if(Level_Number == 17 && Can_Create)
			{
				// Giant prefabs wait until Music_Player reports the giant music playing.
				// Giant_Plan cleared that flag, so Can_Create stays true and this is retried each
				// frame until the flag is set.
				if(GameObject.Find("Music_Player").GetComponent<Music_Player>().Playing_Giant_Sound == true)
				{
					Instantiate(Plan_1_Giant);
					Can_Create = false;
				}
			}
			else if(Level_Number == 18 && Can_Create)
			{
				if(GameObject.Find("Music_Player").GetComponent<Music_Player>().Playing_Giant_Sound == true)
				{
					Instantiate(Plan_2_Giant);
					Can_Create = false;
				}
			}
			else if(Level_Number == 19 && Can_Create)
			{
				if(GameObject.Find("Music_Player").GetComponent<Music_Player>().Playing_Giant_Sound == true)
				{
					Instantiate(Plan_3_Giant);
					Can_Create = false;
				}
			}
			else if(Level_Number == 20 && Can_Create)
			{
				if(GameObject.Find("Music_Player").GetComponent<Music_Player>().Playing_Giant_Sound == true)
				{
					Instantiate(Plan_4_Giant);
					Can_Create = false;
				}
			}
			else if(Level_Number == 21 && Can_Create)
			{
				Instantiate(Plan_Gift);
				Can_Create = false;
				
				// All four giant-history slots are nonzero only after at least four giant picks
				// have been accepted since this component was created.
				if(Temp_Rand_Giant_1 != 0 && Temp_Rand_Giant_2 != 0 
					&& Temp_Rand_Giant_3 != 0 && Temp_Rand_Giant_4 != 0)
				{
					Is_Giant_Killer = true;
				}
				
			}
		}
	}
	
	/// <summary>
	/// Called per lost life. At zero or below it ends the game, which also stops plan rolls in
	/// Update. Otherwise it spawns a new Player from the prefab and lowers Bullet_Power by one,
	/// never below 1.
	/// </summary>
	public void Check_Lives()
	{
		Lives--;
		if(Lives <= 0)
		{
			if(GameObject.FindGameObjectWithTag("Player"))
			{
				Destroy(GameObject.FindGameObjectWithTag("Player"));
			}
			
			Game_Over = true;
			
			Instantiate(No_Lives_Sound);
			
			Instantiate(Game_Over_Check_Profile);
			
			GameObject.Find("Gui_Button_Pause").GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
			GameObject.Find("Gui_Button_Bomb").GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
		}
		else
		{
			Instantiate(Player);
			
			if(Bullet_Power > 1)
			{
				Bullet_Power--;
			}
		}
		
		
	}
	
	public void Giant_Plan()
	{
		if(Level_Counter == 12)
		{
			Level_Counter = 0;
			
			Go_To_Giant_Plan = true;
			// Cleared here so the giant prefab waits in Organize_Level_Time until the giant music
			// is reported playing.
			GameObject.Find("Music_Player").GetComponent<Music_Player>().Playing_Giant_Sound = false;
	
			Can_Create = false;
			End_Plan = true;
		}
	}
	
	/// <summary>
	/// Toggles pause by Time.timeScale: exactly 1 pauses, and any other value resumes to 1. Scaled
	/// Time.time stops at scale 0, so heat cooling and level timers in Update freeze while paused.
	/// </summary>
	public void Pause_Game()
	{
		AudioSource[] Audio_Sources = FindObjectsOfType ( typeof (AudioSource) ) as AudioSource[];        
		
        if (Time.timeScale == 1.0f)
        {             
			Time.timeScale = 0.0f;
			
			foreach (AudioSource A in Audio_Sources)
			{
        		A.Pause();		
			}
			
			if(GameObject.FindGameObjectWithTag("Player"))
			{
				GameObject.FindGameObjectWithTag("Player").GetComponent<Player_Control>().Pause_Player = true;
			}
			
			// The fade values are swapped only when not already fading in: the target becomes the
			// stored Initial_Opacity and the start becomes 0.
			if(GameObject.Find("Gui_Fade_Pause_Menu").gameObject.GetComponent<Gui_Fade>().Fade_In == false)
			{
				GameObject.Find("Gui_Fade_Pause_Menu").gameObject.GetComponent<Gui_Fade>().Fade_Out = false;
				GameObject.Find("Gui_Fade_Pause_Menu").gameObject.GetComponent<Gui_Fade>().Fade_In = true;
				GameObject.Find("Gui_Fade_Pause_Menu").gameObject.GetComponent<Gui_Fade>().Value_To_Fade = GameObject.Find("Gui_Fade_Pause_Menu").gameObject.GetComponent<Gui_Fade>().Initial_Opacity;
				GameObject.Find("Gui_Fade_Pause_Menu").gameObject.GetComponent<Gui_Fade>().Initial_Opacity = 0.0f;
			}
			
			GameObject.Find("Gui_Fade_Pause_Menu").gameObject.GetComponent<Gui_Fade>().Can_Fade = true;
        }
        else
        {
			Time.timeScale = 1.0f;
			
			foreach (AudioSource A in Audio_Sources)
			{
				// && binds tighter than ||, so this reads (part-played clip) or (looping and
				// Not_Play false); a source with no clip has nothing part-played.
				if(A.clip != null && A.time < A.clip.length && A.time != 0 || A.loop == true && Not_Play == false)
				{
        			A.Play();
				}	
			}
			
			if(GameObject.FindGameObjectWithTag("Player"))
			{
				GameObject.FindGameObjectWithTag("Player").GetComponent<Player_Control>().Pause_Player = false;
			}
			
			// Reverses the pause swap, so the fade starts from the current target and ends at 0.
			GameObject.Find("Gui_Fade_Pause_Menu").gameObject.GetComponent<Gui_Fade>().Fade_In = false;
			GameObject.Find("Gui_Fade_Pause_Menu").gameObject.GetComponent<Gui_Fade>().Fade_Out = true;
			GameObject.Find("Gui_Fade_Pause_Menu").gameObject.GetComponent<Gui_Fade>().Initial_Opacity = GameObject.Find("Gui_Fade_Pause_Menu").gameObject.GetComponent<Gui_Fade>().Value_To_Fade;
			GameObject.Find("Gui_Fade_Pause_Menu").gameObject.GetComponent<Gui_Fade>().Value_To_Fade = 0.0f;
			GameObject.Find("Gui_Fade_Pause_Menu").gameObject.GetComponent<Gui_Fade>().Can_Fade = true;
        }
	}
}
