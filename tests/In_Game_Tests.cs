/*
 * Starts each test at the main menu through Play, then either plays In_Game as it comes or sets
 * Game_Controller fields and places bodies to check one rule at a time. Start_Game can write
 * Settings.RBO before the session starts, taps the Play button at the centre of its own rectangle,
 * and sets the controller's sixteen Plan_ fields to the Plan_A to Plan_P prefabs from Engine.
 * Ready then waits for the rocket to reach its resting depth. Enemy, Drop and Ahead place bodies
 * in the rocket's path. Drawn, Text and Plan_Clones read what the last frame drew or spawned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// In_Game played from the start (rounds, rocket, shots, hits, pickups, bomb, pause, music), then
/// the rules under them. The plans are swapped for empty stand-ins, so no wave comes unless a test
/// puts enemies (plain tagged bodies) on the field.
/// </summary>
public class In_Game_Tests {

	/// <summary>
	/// The rocket's resting depth. Tests compare it exactly, so it must equal the z the rocket
	/// settles at.
	/// </summary>
	const float Rocket_Z = -11.52952f;
	const string Pause_Button = "tap 1306 50";
	const string Resume_Button = "tap 683 180";
	const string Help_Button = "tap 683 300";
	const string Menu_Button = "tap 683 420";
	const string Forward_Button = "tap 1073 290";
	const string Backward_Button = "tap 293 290";
	const string Back_To_Pause_Button = "tap 683 535";
	const string Bomb_Button = "tap 1296 527";
	/// <summary>
	/// Run after each button tap so the tap takes effect and the next screen is drawn before it is
	/// checked.
	/// </summary>
	const string Press = "frames 25";

	/// <summary>
	/// Both are looked up on every use, so they follow a rocket that has been replaced or
	/// respawned.
	/// </summary>
	static Game_Controller Controller => GameObject.FindGameObjectWithTag("GameController").GetComponent<Game_Controller>();
	static GameObject Player => GameObject.FindGameObjectWithTag("Player");

	/// <summary>
	/// Taps Play on the main menu and waits for In_Game; Settings (the lines of Settings.RBO) first.
	/// </summary>
	static Play Start_Game (params string[] Settings) {
		Play P = new Play(1, Data => {
			// With no lines given, the settings file is not written.
			if (Settings.Length > 0) {
				File.WriteAllLines(Path.Combine(Data, "Settings.RBO"), Settings);
			}
		});
		P.Run("frames 240");
		Gui_Texture_Pos_Scale Play_Button = GameObject.Find("Gui_Button_Play").GetComponent<Gui_Texture_Pos_Scale>();
		// Taps the centre of the button, at Pos plus half of Size.
		P.Run("tap " + (Play_Button.Pos.x + Play_Button.Size.x / 2) + " " + (Play_Button.Pos.y + Play_Button.Size.y / 2));
		// Waits at most 100 × 5 frames. The assert below fails if In_Game has not loaded by then.
		for (int i = 0; i < 100 && Engine.Level_Name != "In_Game"; i++) {
			P.Run("frames 5");
		}
		Assert.Equal("In_Game", Engine.Level_Name);
		for (int i = 1; i <= 16; i++) {
			// Sets the field Plan_i to the prefab Plan_ followed by the i-th letter: i = 1 gives
			// Plan_A and i = 16 gives Plan_P. A missing field makes GetField return null and
			// SetValue throw.
			typeof(Game_Controller).GetField("Plan_" + i).SetValue(Controller, Engine.Prefab("Plan_" + (char)('A' + i - 1)));
		}
		return P;
	}

	/// <summary>
	/// In_Game with the rocket flown in and its first shield gone.
	/// </summary>
	static Play Ready () {
		Play P = Start_Game();
		P.Run("frames 170");
		Assert.Equal(Rocket_Z, Player.transform.position.z);
		return P;
	}

	/// <summary>
	/// A stand-in enemy: a tagged body with health and an Animation child.
	/// </summary>
	static GameObject Enemy (string Tag, Vector3 Position, int Health = 1, string Name = "Enemy", GameObject Parent = null) {
		GameObject Made = new GameObject(Name);
		Made.tag = Tag;
		// The parent is set before the position, and the position is a world position either way.
		if (Parent != null) {
			Made.transform.parent = Parent.transform;
		}
		Made.transform.position = Position;
		Made.AddComponent<Rigidbody>();
		Made.AddComponent<SphereCollider>().radius = 1f;
		Made.AddComponent<Enemy_Health>().Health = Health;
		// The Animation sits on a child named Body, so GetComponentInChildren finds it. The hit
		// test reads its Last_Played.
		new GameObject("Body").AddComponent<Animation>().transform.parent = Made.transform;
		return Made;
	}

	static Vector3 Ahead (float Z) {
		// Same x as the rocket and y 0, so a body placed here lies straight in the line of fire,
		// or in the rocket itself when Z is Rocket_Z.
		return new Vector3(Player.transform.position.x, 0, Z);
	}

	/// <summary>
	/// A prefab of the scene dropped at Position (a pickup keeps its own rotation; a coin falls
	/// with a shot's).
	/// </summary>
	static GameObject Drop (string Name, Vector3 Position) {
		GameObject Prefab = Kit.Find_Prefab(Name);
		// Coins are turned −90° about y, and other pickups keep the prefab's rotation.
		Quaternion Rotation = Name.EndsWith("Coin") ? Quaternion.Euler(0, -90, 0) : Prefab.transform.rotation;
		return (GameObject)UnityEngine.Object.Instantiate(Prefab, Position, Rotation);
	}

	static bool Drawn (Play P, string Texture) {
		// The space after the name stops a longer texture name that starts the same way from
		// matching.
		return P.Screen().Any(Line => Line.StartsWith("draw " + Texture + " "));
	}

	static string Text (Play P, string Name) {
		// Skips the five characters of "text " plus the name and one space, so "text Gui_Score
		// 150" gives "150". Single throws unless exactly one line matches.
		return P.Screen().Single(Line => Line.StartsWith("text " + Name + " ")).Substring(6 + Name.Length);
	}

	static List<string> Plan_Clones () {
		// Names of the Plan_A to Plan_P clones now in the scene.
		return Enumerable.Range(0, 16).Select(i => "Plan_" + (char)('A' + i) + "(Clone)").Where(Name => GameObject.Find(Name)).ToList();
	}

	// ---------------------------------------------------------------- jobs

	[Fact]
	public void Round_Shows_Title_Spawns_Plan_Then_Next_Round_And_Hud () {
		using (Play P = Start_Game()) {
			P.Run("frames 30");
			Assert.Contains(P.Screen(), Line => Line.StartsWith("draw ") && Line.EndsWith(" 383 120 600 150 1"));
			Assert.Equal("1 - 1", Text(P, "Gui_Level_And_Section"));
			P.Run("frames 110");
			// After 140 frames the round label is cleared and the title image is turned off.
			Assert.Equal("", Text(P, "Gui_Level_And_Section"));
			Assert.False(GameObject.Find("Gui_Levels_Name").GetComponent<Gui_Texture_Pos_Scale>().enabled);
			P.Run("frames 60");
			List<string> Clones = Plan_Clones();
			// After 200 frames, exactly one plan has been spawned.
			Assert.Single(Clones);

			UnityEngine.Object.Destroy(GameObject.Find(Clones[0]));
			Controller.Level_Counter = 4;
			// Removing the plan and raising End_Plan ends the round. The next round shows 1 - 2,
			// with the counter at 6 and the factor at 1.1.
			Controller.End_Plan = true;
			P.Run("frames 30");
			Assert.Equal("1 - 2", Text(P, "Gui_Level_And_Section"));
			Assert.Equal(1.1f, Controller.Game_Speed_Factor, 4);
			Assert.Equal(6, Controller.Level_Counter);

			Controller.Add_Score(150);
			Controller.Heat_Threshold = 61;
			P.Run("frames 1");
			Assert.Equal("150", Text(P, "Gui_Score"));
			Assert.Equal("3", Text(P, "Gui_Lives"));
			Assert.Equal("1", Text(P, "Gui_Power"));
			Assert.Contains("draw Full_Tex 20 20 118 20 1", P.Screen());
		}
	}

	[Fact]
	public void Rocket_Flies_In_Steers_By_Sensitivity_Within_Bounds_And_Fires () {
		using (Play P = Start_Game("English", "High")) {
			P.Run("frames 30");
			// Thirty frames in, the rocket is still flying in, short of its depth, and its
			// collider is off.
			Assert.True(Player.transform.position.z < Rocket_Z);
			Assert.False(Player.GetComponentInChildren<CapsuleCollider>().enabled);
			P.Run("frames 60");
			Assert.Equal(Rocket_Z, Player.transform.position.z);
			Assert.True(Player.GetComponentInChildren<CapsuleCollider>().enabled);

			P.Run("tilt 0.2", "frames 30");
			// With these settings, a tilt of 0.2 for 30 frames brings the rocket to x 6. Full left
			// tilt then stops it at the bound −14.
			Assert.Equal(6f, Player.transform.position.x, 3);
			P.Run("tilt -1", "frames 60", "tilt 0");
			Assert.Equal(-14f, Player.transform.position.x);

			Controller.Bullet_Kind = 3;
			Controller.Bullet_Power = 4;
			// One frame of fire gives one shot: kind 3 and power 4 give Shot_3_4 with four
			// children, and heat ends at 10.
			P.Run("fire on", "frames 1", "fire off", "frames 1");
			GameObject Shot = GameObject.Find("Shot_3_4(Clone)");
			Assert.Equal(4, Shot.transform.childCount);
			Assert.Equal(8 + 4 - 2, Controller.Heat_Threshold);
			P.Run("frames 30");
			Assert.True(Shot.transform.GetChild(0).position.z > 5f);
		}
	}

	[Fact]
	public void Shot_Hit_Takes_Health_And_Scores_Kill_Scores_More_And_Drops_Coins () {
		using (Play P = Ready()) {
			GameObject Rabbit = Enemy("Rabbit_TwoShot", Ahead(8), 2);
			P.Run("fire on", "frames 1", "fire off", "frames 40");
			// The first hit takes one health point and scores 50. The kill removes the rabbit and
			// adds 200 more.
			Assert.Equal(1, Rabbit.GetComponent<Enemy_Health>().Health);
			Assert.Equal(50, Controller.Score);
			Assert.Equal("Hit", Rabbit.GetComponentInChildren<Animation>().Last_Played);
			Assert.True(GameObject.Find("Rabbit_Hit(Clone)"));
			P.Run("fire on", "frames 1", "fire off", "frames 40");
			Assert.False(Rabbit);
			Assert.Equal(250, Controller.Score);
			Assert.True(GameObject.Find("Rabbit_Explosion(Clone)"));
			Assert.NotEmpty(GameObject.FindGameObjectsWithTag("Golden_Coin").Concat(GameObject.FindGameObjectsWithTag("Silver_Coin"))
				.Concat(GameObject.FindGameObjectsWithTag("Bronze_Coin")));
		}
	}

	[Fact]
	public void Rocket_Hit_Costs_Life_Shakes_And_Respawns_Weaker_Unless_Shielded () {
		using (Play P = Ready()) {
			// A hit costs one life and one step of power, from 3 to 2.
			Controller.Bullet_Power = 3;
			Enemy("Rabbit_TwoShot", Ahead(Rocket_Z));
			P.Run("frames 2");
			Assert.Equal(2, Controller.Lives);
			Assert.Equal(2, Controller.Bullet_Power);
			Assert.True(GameObject.Find("Explosion(Clone)"));
			Assert.True(GameObject.Find("Rabbit_Explosion(Clone)"));
			Assert.True(GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera_Shake>().enabled);
			// The hit rocket is sent back behind its resting depth to fly in again.
			Assert.True(Player.transform.position.z < -19f);

			// After 170 frames the respawn shield is gone. The shield pickup then keeps the Rock
			// from costing a life.
			P.Run("frames 170");
			Drop("Sheild", Ahead(-8));
			P.Run("frames 40");
			Assert.True(Drawn(P, "Gui_Sheild"));
			Enemy("Rock", Ahead(Rocket_Z));
			P.Run("frames 2");
			Assert.Equal(2, Controller.Lives);
		}
	}

	[Fact]
	public void Pickups_Raise_Power_Change_Kind_Shield_Shake_Confuse_And_Coins_Score () {
		using (Play P = Ready()) {
			string[] Names = { "Energy", "Bullet_2", "Camera_Shake", "Sheild", "Golden_Coin", "Silver_Coin", "Bronze_Coin" };
			string[] Icons = { "Gui_Sheild", "Gui_Camera", "Gui_Confused" };
			List<double> Scores = new List<double>();
			foreach (string Name in Names) {
				Drop(Name, Ahead(-8));
				P.Run("frames 40");
				Scores.Add(Controller.Score);
			}
			// The score rises by 100 for each of the four non-coin pickups, then by 200, 100 and
			// 50 for the gold, silver and bronze coins.
			Assert.Equal(new double[] { 100, 200, 300, 400, 600, 700, 750 }, Scores);
			Assert.Equal(2, Controller.Bullet_Power);
			Assert.Equal(2, Controller.Bullet_Kind);
			Assert.False(Player.GetComponentInChildren<Player_On_Collision>().Can_Hit);
			Camera_Shake Shake = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera_Shake>();
			Assert.True(Shake.enabled);
			Assert.Equal(100, Shake.Number_Of_Shake);

			Player_Control Control = Player.GetComponent<Player_Control>();
			Drop("Confused", Ahead(-8));
			// Waits for confusion to flip the steering direction to −1.
			while (Control.Confused_Direction == 1) {
				P.Run("frames 1");
			}
			float Confused_At = Time.time;
			P.Run("frames 1");
			Assert.True(GameObject.Find("Star_Plane_Left").GetComponent<MeshRenderer>().enabled);
			Assert.True(GameObject.Find("Confused_Shape").GetComponent<AudioSource>().isPlaying);
			Assert.All(Icons, Icon => Assert.True(Drawn(P, Icon), Icon));
			float X = Player.transform.position.x;
			P.Run("tilt 0.2", "frames 10", "tilt 0");
			// While confused, a tilt of 0.2 for 10 frames moves the rocket 1 unit left instead of
			// right.
			Assert.Equal(X - 1f, Player.transform.position.x, 3);

			// Confusion ends ten seconds after its pickup; the shield and the shake, taken before
			// it, have ended by then.
			while (Control.Confused_Direction == -1 && Time.time < Confused_At + 11) {
				P.Run("frames 1");
			}
			Assert.Equal(10f, Time.time - Confused_At, 1);
			Assert.True(Player.GetComponentInChildren<Player_On_Collision>().Can_Hit);
			Assert.False(Shake.enabled);
			Assert.False(GameObject.Find("Confused_Shape").GetComponent<AudioSource>().isPlaying);
			Assert.All(Icons, Icon => Assert.False(Drawn(P, Icon), Icon));
		}
	}

	[Fact]
	public void Bomb_Pickup_Shows_Button_Whose_Tap_Fires_Through_Every_Enemy () {
		using (Play P = Ready()) {
			Drop("Bomb", Ahead(-8));
			P.Run("frames 40");
			Assert.True(Drawn(P, "Gui_Bomb"));
			Assert.True(Drawn(P, "Gui_Button_Bomb"));
			// The Rock has 50 health and the Ufo 80. The bomb removes the Rock and leaves the Ufo
			// at 30, a loss of 50 each.
			GameObject[] Rocks = { Enemy("Rock", new Vector3(-10, 0, 5), 50), Enemy("Ufo", new Vector3(12, 0, 15), 80) };
			P.Run(Bomb_Button, Press);
			Assert.False(Drawn(P, "Gui_Button_Bomb"));
			Assert.True(GameObject.Find("Bomb_Shot(Clone)"));
			Assert.True(GameObject.Find("Bomb_Explosion(Clone)"));
			P.Run("frames 90");
			Assert.False(Rocks[0]);
			Assert.Equal(30, Rocks[1].GetComponent<Enemy_Health>().Health);
			Assert.Equal(100 + 100 + 200 + 150, Controller.Score);
		}
	}

	[Fact]
	public void Pause_Stops_Time_Help_Pages_Wrap_Resume_And_Back_To_Menu () {
		using (Play P = Ready()) {
			Drop("Confused", Ahead(-8));
			// A source kept for one-shot sounds has no clip of its own.
			new GameObject("One_Shots").AddComponent<AudioSource>();
			// The Confused pickup starts the Confused_Shape sound, so the test can check that
			// pause stops it and resume restarts it.
			P.Run("frames 40", Pause_Button, Press, "frames 15");
			Assert.Equal(0f, Time.timeScale);
			Assert.False(GameObject.Find("Music_Player").GetComponent<AudioSource>().isPlaying);
			Assert.False(GameObject.Find("Confused_Shape").GetComponent<AudioSource>().isPlaying);
			Assert.Contains("draw Gui_Fade_Pause_Menu 0 0 1366 597 0.75", P.Screen());
			Assert.All(new[] { "Gui_Button_Resume", "Gui_Button_Help", "Gui_Button_Back_To_Menu" }, Button => Assert.True(Drawn(P, Button)));

			P.Run(Help_Button, Press);
			Assert.True(Drawn(P, "Blue_Bullet"));
			Assert.False(Drawn(P, "Gui_Button_Resume"));
			P.Run(Forward_Button, Press);
			Assert.True(Drawn(P, "Red_Bullet"));
			// Two steps back from the second help page wrap to the page showing Confused, and one
			// step forward wraps to the first page.
			P.Run(Backward_Button, Press, Backward_Button, Press);
			Assert.True(Drawn(P, "Confused"));
			P.Run(Forward_Button, Press);
			Assert.True(Drawn(P, "Blue_Bullet"));
			P.Run(Back_To_Pause_Button, Press);
			Assert.False(Drawn(P, "Gui_Help_Title"));
			Assert.True(Drawn(P, "Gui_Button_Resume"));

			P.Run(Resume_Button, Press);
			Assert.Equal(1f, Time.timeScale);
			Assert.False(Player.GetComponent<Player_Control>().Pause_Player);
			Assert.True(GameObject.Find("Music_Player").GetComponent<AudioSource>().isPlaying);
			Assert.True(GameObject.Find("Confused_Shape").GetComponent<AudioSource>().isPlaying);
			Assert.False(Drawn(P, "Gui_Button_Resume"));

			P.Run(Pause_Button, Press);
			// Run returns the lines printed during it, and the menu load shows among them.
			List<string> Printed = P.Run(Menu_Button, Press);
			Assert.Contains("LoadLevel Main_Menu", Printed);
			// Going back to the menu resets the time scale to 1 even though the game was paused.
			Assert.Equal(1f, Time.timeScale);
		}
	}

	[Fact]
	public void Music_Plays_One_Of_The_Four_Stage_Tracks () {
		using (Play P = Start_Game()) {
			AudioSource Music = GameObject.Find("Music_Player").GetComponent<AudioSource>();
			Assert.True(Music.isPlaying);
			Assert.Contains(Music.clip.name, new[] { "Music_1", "Music_2", "Music_3", "Music_4" });
		}
	}

	// ---------------------------------------------------------------- rules

	[Fact]
	public void Plan_Choice_Never_Repeats_One_Of_The_Last_Four () {
		using (Play P = Start_Game()) {
			List<string> Picks = new List<string>();
			for (int i = 0; i < 40; i++) {
				while (Controller.End_Plan) {
					P.Run("frames 1");
				}
				// Moving the round's start three seconds back lets the plan spawn on the next
				// frame.
				Controller.Level_Start_Time = Time.time - 3;
				P.Run("frames 1");
				string Clone = Plan_Clones().Single();
				Picks.Add(Clone);
				UnityEngine.Object.Destroy(GameObject.Find(Clone));
				// With the counter at 1 and End_Plan raised, the next round needs a new plan
				// choice.
				Controller.Level_Counter = 1;
				Controller.End_Plan = true;
				P.Run("frames 1");
			}
			for (int i = 0; i < Picks.Count; i++) {
				// Each pick is checked against the up to four picks before it. For i = 2 that is
				// picks 0 and 1, and for i = 6 it is picks 2 to 5.
				Assert.DoesNotContain(Picks[i], Picks.Skip(Math.Max(0, i - 4)).Take(Math.Min(i, 4)));
			}
			// Over 40 rounds, at least 12 of the 16 plans must be seen.
			Assert.True(Picks.Distinct().Count() >= 12);
		}
	}

	[Fact]
	public void Heat_At_100_Stops_Shooting_Shows_Overheat_Until_Cooled_To_0 () {
		using (Play P = Ready()) {
			Controller.Heat_Threshold = 20;
			P.Run("frames 5");
			// Without fire, heat falls from 20 to 10 in 5 frames.
			Assert.Equal(10, Controller.Heat_Threshold);

			Controller.Heat_Threshold = 95;
			// From 95, firing takes heat to 100, which stops shooting and brings up Overheat.
			P.Run("fire on", "frames 2");
			Assert.Equal(100, Controller.Heat_Threshold);
			Assert.False(Controller.Can_Shoot);
			Assert.True(GameObject.Find("Overheat(Clone)"));
			int Shots = GameObject.FindObjectsOfType(typeof(Shot_Move)).Length;
			P.Run("frames 28");
			// No shots are added while overheated.
			Assert.True(GameObject.FindObjectsOfType(typeof(Shot_Move)).Length <= Shots);
			Assert.False(Controller.Can_Shoot);
			Assert.True(GameObject.Find("Overheat(Clone)"));
			P.Run("frames 8");
			// Shooting returns about 36 frames after the lock, with the Bullet_Charge sound. Fire
			// is still held, so heat rises again.
			Assert.True(Controller.Can_Shoot);
			Assert.False(GameObject.Find("Overheat(Clone)"));
			Assert.Equal("Bullet_Charge", Player.GetComponent<AudioSource>().Last_One_Shot.name);
			P.Run("frames 2");
			Assert.True(Controller.Heat_Threshold > 0);
		}
	}

	[Fact]
	public void Extra_Life_Each_Time_The_Score_Passes_A_Further_100000 () {
		using (Play P = Ready()) {
			Controller.Score = 99950;
			Controller.Add_Score(50);
			Assert.Equal(3, Controller.Lives);
			Controller.Add_Score(50);
			// 99950 + 50 = 100000 gives no life; the next 50 passes it. The score is then 101050,
			// which is 100050 plus 1000 added with the life.
			Assert.Equal(4, Controller.Lives);
			Assert.Equal(101050, Controller.Score);
			P.Run("frames 2");
			Assert.True(GameObject.Find("Extra_Life_Mesh").GetComponent<MeshRenderer>().enabled);
			Assert.True(GameObject.Find("Extra_Life_Sound(Clone)"));
			Controller.Add_Score(98950);
			Assert.Equal(4, Controller.Lives);
			// 101050 + 98950 = 200000 exactly gives nothing. One more point passes it and gives
			// the fifth life.
			Controller.Add_Score(1);
			Assert.Equal(5, Controller.Lives);
			P.Run("frames 130");
			Assert.False(GameObject.Find("Extra_Life_Mesh").GetComponent<MeshRenderer>().enabled);
		}
	}

	[Fact]
	public void Power_Stops_At_5_And_Drops_Grow_Rarer_With_Power_One_At_A_Time () {
		using (Play P = Ready()) {
			Controller.Bullet_Power = 5;
			Drop("Energy", Ahead(-8));
			P.Run("frames 40");
			// At power 5, Energy leaves the power as it is but still scores 100.
			Assert.Equal(5, Controller.Bullet_Power);
			Assert.Equal(100, Controller.Score);

			GameObject Probe = new GameObject("Probe");
			Probe.AddComponent<Rigidbody>();
			Shot_Move Shot = Probe.AddComponent<Shot_Move>();
			Shot_Move Model = Kit.Find_Prefab("Shot_1_1").GetComponentInChildren<Shot_Move>();
			// Copies every GameObject field from the Shot_1_1 prefab's Shot_Move, so
			// Create_Extra_Things on the bare probe has the prefabs it drops.
			foreach (var Field in typeof(Shot_Move).GetFields().Where(F => F.FieldType == typeof(GameObject))) {
				Field.SetValue(Shot, Field.GetValue(Model));
			}
			Collider Target = Enemy("Rock", new Vector3(0, 0, 30)).GetComponent<Collider>();
			P.Run("frames 1");
			string[] Pickups = { "Energy", "Bullet_Mode", "Bomb_Mode", "Sheild_Mode", "Camera_Mode", "Confused_Mode" };
			Func<int, int> Drops = Power => {
				Controller.Bullet_Power = Power;
				int Count = 0;
				for (int i = 0; i < 400; i++) {
					// The 400 calls per power count every pickup made. When a pickup exists, a
					// second call must add none, and each pickup is removed before the next call.
					Shot.Create_Extra_Things(Target);
					GameObject[] Made = Pickups.SelectMany(GameObject.FindGameObjectsWithTag).ToArray();
					Count += Made.Length;
					if (Made.Length > 0) {
						Shot.Create_Extra_Things(Target);
						Assert.Equal(Made.Length, Pickups.SelectMany(GameObject.FindGameObjectsWithTag).Count());
					}
					foreach (GameObject One in Made) {
						UnityEngine.Object.Destroy(One);
					}
					P.Run("frames 1");
				}
				return Count;
			};
			int At_1 = Drops(1), At_2 = Drops(2);
			Assert.InRange(At_1, 55, 110);
			Assert.InRange(At_2, 20, 60);
			// Power 1 must drop between 55 and 110 of 400, power 2 between 20 and 60, and power 1
			// more than power 2.
			Assert.True(At_1 > At_2);
		}
	}

	[Fact]
	public void Each_Kind_And_Power_Fires_Its_Own_Shot () {
		using (Play P = Ready()) {
			for (int Kind = 1; Kind <= 3; Kind++) {
				for (int Power = 1; Power <= 5; Power++) {
					Controller.Bullet_Kind = Kind;
					Controller.Bullet_Power = Power;
					// Heat is reset for each shot so overheat never blocks the 15 shots in a row.
					Controller.Heat_Threshold = 0;
					P.Run("fire on", "frames 1", "fire off", "frames 1");
					GameObject Shot = GameObject.Find("Shot_" + Kind + "_" + Power + "(Clone)");
					Assert.Equal(Power, Shot.transform.childCount);
					// The child count equals the power, and the speed is 30, 32 or 40 for kinds 1,
					// 2 and 3.
					Assert.Equal(Kind == 1 ? 30f : Kind == 2 ? 32f : 40f, Shot.GetComponentInChildren<Rigidbody>().velocity.magnitude, 3);
				}
			}
		}
	}

	[Fact]
	public void Shot_Shrinks_Bubbles_Drops_Chains_Frees_Rabbits_And_Leaves_Umbrellas () {
		using (Play P = Ready()) {
			GameObject Ring = new GameObject("Ring");
			Bubble_Rabbit_Fall_Down Carrier = Ring.AddComponent<Bubble_Rabbit_Fall_Down>();
			// The carrier is switched off, so it keeps still and only the fields the bubble's hits
			// set change.
			Carrier.enabled = false;
			Carrier.Speed_Of_Rabbits = 6;
			GameObject Bubble = Enemy("Bubble", Ahead(5), 2, "Bubble", Ring);
			Bubble.AddComponent<Bubble_Hit>();
			P.Run("fire on", "frames 1", "fire off", "frames 40");
			Assert.True(Bubble.transform.localScale.x < 0.95f);
			P.Run("fire on", "frames 1", "fire off", "frames 40");
			Assert.False(Bubble);
			// When the bubble breaks, the carrier's Speed takes Speed_Of_Rabbits and
			// Rabbit_Colider is set.
			Assert.Equal(6, Carrier.Speed);
			Assert.True(Carrier.Rabbit_Colider);

			GameObject Chain = new GameObject("Chain");
			Link_Rabbit_Fall Fall = Chain.AddComponent<Link_Rabbit_Fall>();
			Fall.enabled = false;
			Enemy("Rabbit_TwoShot", Ahead(5), 1, "Link_Rabbit", Chain);
			P.Run("fire on", "frames 1", "fire off", "frames 40");
			Assert.True(Fall.Fall_Link);

			// An object named as a Plan_O clone and a rabbit named Rabbit_Plan_O(Clone). Shooting
			// the rabbit leaves an umbrella that has fallen below z 4 within 60 frames.
			Plan_O Plan = new GameObject("Plan_O(Clone)").AddComponent<Plan_O>();
			Plan.enabled = false;
			Plan.Plan_Speed_Factor = 1;
			Enemy("Rabbit_TwoShot", Ahead(5), 1, "Rabbit_Plan_O(Clone)");
			P.Run("fire on", "frames 1", "fire off", "frames 60");
			GameObject Umbrella = GameObject.FindGameObjectWithTag("Umbrella");
			Assert.True(Umbrella.transform.position.z < 4f);
			Assert.True(Controller.Count > 0);
		}
	}

	[Fact]
	public void Each_Hostile_Tag_Costs_A_Life_Only_While_The_Rocket_Can_Be_Hit () {
		using (Play P = Ready()) {
			// No respawn shield, plus a faster return, so the rocket is back at its depth 10
			// frames after each hit.
			Controller.Player.GetComponentInChildren<Protect_Hide>().Life_Time = 0;
			Controller.Player.GetComponent<Player_Control>().Speed = 2;
			Controller.Lives = 20;
			var Cases = new (string Tag, string Effect, bool Enemy_Goes)[] {
				("Rabbit_TwoShot", "Rabbit_Explosion", true), ("Umbrella", "Rabbit_Explosion", true),
				("Carrot", null, true), ("Enemy_Bullet", null, true), ("Laser_Shot", null, false),
				("Rock", "Rock_Explosion", true), ("Bubble", "Bubble_Explosion", true), ("Link", "Link_Explosion", true),
				("Gift", "Gift_Explosion", true), ("Iron_Carrot", null, false) };
			int Lives = 20;
			foreach (var Case in Cases) {
				// At 60 health, removal on contact shows the tag destroys itself. Laser_Shot and
				// Iron_Carrot stay, and the Iron_Carrot drops to 10.
				GameObject Hostile = Enemy(Case.Tag, Ahead(Rocket_Z), 60);
				P.Run("frames 2");
				Assert.Equal(--Lives, Controller.Lives);
				Assert.Equal(Case.Enemy_Goes, !Hostile);
				if (Case.Effect != null) {
					Assert.True(GameObject.Find(Case.Effect + "(Clone)"), Case.Tag);
				}
				if (Case.Tag == "Iron_Carrot") {
					Assert.Equal(10, Hostile.GetComponent<Enemy_Health>().Health);
				}
				UnityEngine.Object.Destroy(Hostile);
				P.Run("frames 10");
				Assert.Equal(Rocket_Z, Player.transform.position.z);
			}
			// With protection on, no case costs a life. Power has fallen to its floor of 1 through
			// the hits before.
			Player.GetComponentInChildren<Protect_Hide>().Want_To_Protected = true;
			P.Run("frames 1");
			foreach (var Case in Cases) {
				Enemy(Case.Tag, Ahead(Rocket_Z));
				P.Run("frames 2");
			}
			Assert.Equal(Lives, Controller.Lives);
			Assert.Equal(1, Controller.Bullet_Power);
		}
	}

	[Fact]
	public void Camera_Shake_Ends_With_The_Camera_Where_Its_Angle_Says () {
		using (Play P = Ready()) {
			GameObject Camera = GameObject.FindGameObjectWithTag("MainCamera");
			Camera_Shake Shake = Camera.GetComponent<Camera_Shake>();
			Quaternion Rest = Camera.transform.rotation;
			// Steps that land on the swing's ends and steps that pass them, at uneven frame times.
			foreach (float Speed in new[] { 3f, 1.3f }) {
				Shake.Speed = Speed;
				Shake.Number_Of_Shake = 6;
				Shake.Counter = 0;
				Shake.enabled = true;
				int Frame = 0;
				// Every fourth frame runs at half time scale, so the frame steps are uneven.
				P.Until(() => !Shake.enabled, 600, () => Time.timeScale = Frame++ % 4 == 0 ? 0.5f : 1f);
				Time.timeScale = 1f;
				Assert.InRange(Shake.Angle, 0f, Speed);
				// At the end the camera's up must be its rest rotation turned by −Angle about z.
				Assert.True(Rest * Quaternion.Euler(0, 0, -Shake.Angle) * Vector3.up == Camera.transform.up, "speed " + Speed);
			}
			Assert.Equal(0f, Shake.Angle);

			// The way back may step past 0.
			Shake.Speed = 0.75f;
			// Starting on the way back at −1 with a 0.75 step, the shake must still stop within 3
			// frames.
			Shake.Counter = Shake.Number_Of_Shake;
			Shake.Angle = -1f;
			Shake.enabled = true;
			P.Run("frames 3");
			Assert.False(Shake.enabled);
		}
	}

	[Fact]
	public void A_Wall_Takes_What_Reaches_It_Unless_Tagged_Not_To () {
		using (Play P = Ready()) {
			GameObject[] Bodies = new[] { "Untagged", "Don't_Destroyed" }.Select(Tag => {
				GameObject Made = new GameObject(Tag);
				Made.tag = Tag;
				// Five units short of the wall at speed 20, each body reaches it well within 30
				// frames. Only the Don't_Destroyed body survives.
				Made.transform.position = new Vector3(In_Game_Scene.Wall_X - 5, 0, 0);
				Made.AddComponent<Rigidbody>().velocity = new Vector3(20, 0, 0);
				Made.AddComponent<SphereCollider>().radius = 1f;
				Made.AddComponent<Destroy_By_Boundary>();
				return Made;
			}).ToArray();
			P.Run("frames 30");
			Assert.False(Bodies[0]);
			Assert.True(Bodies[1]);
		}
	}
}
