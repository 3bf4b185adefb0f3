using UnityEngine;

/// <summary>
/// Lays out the In_Game scene: the controller, HUD, camera, music, pause and help GUI and the walls;
/// the shared effects, sounds, coins and pickups; then the plans (In_Game_Plans), the bosses
/// (In_Game_Bosses), the shots and the player, of which the first is put in the scene.
/// Geometry: the camera looks down on x–z; the rocket flies in from z = -20 to z = -11.53 and moves
/// in x within ±Rocket_X; shots fly toward high z; walls tagged Boundary stand at x = ±Wall_X,
/// z = Wall_Top and z = Wall_Bottom, beyond every spawn point, and whatever moves carries
/// Destroy_By_Boundary, so it goes when it reaches a wall.
/// </summary>
public static class In_Game_Scene {

	public const float Rocket_X = 14f;
	public const float Rocket_Start_Z = -20f;
	public const float Wall_X = 35f;
	public const float Wall_Top = 35f;
	public const float Wall_Bottom = -25f;

	/// <summary>
	/// Heat cools a step once Time.time has passed Heat_Rate since the last: every frame with 0.01,
	/// 120 a second. Held fire (a shot every 4 frames, 8 + power heat each) overheats after some
	/// seconds at power 1 and sooner at higher power; from 100 it takes 34 steps of 3, 34 frames,
	/// back to 0.
	/// </summary>
	const float Heat_Rate = 0.01f;
	const float Cooling_Time = 34 * Engine.Frame_Time;

	/// <summary>
	/// Turns a shot's right (the way Shot_Move sends it) toward +z.
	/// </summary>
	static readonly Quaternion Toward_High_Z = Quaternion.Euler(0, -90, 0);

	public static bool Build () {
		Game_Controller Controller = Scene_Objects();
		Shared_Prefabs(Controller);
		In_Game_Plans.Lay_Out(Controller);
		In_Game_Bosses.Lay_Out(Controller);
		Controller.Player = Player_Prefab();
		Controller.Game_Over_Check_Profile = Game_Over_Scene.Check_Profile_Prefab();
		Object.Instantiate(Controller.Player);
		return true;
	}

	// ---------------------------------------------------------------- step 1: scene objects

	static Game_Controller Scene_Objects () {
		GameObject Controller_Object = Kit.Object("Game_Controller", "GameController");
		Game_Controller Controller = Controller_Object.AddComponent<Game_Controller>();
		Controller.Heat_Rate = Heat_Rate;
		Controller.Const_Factor = 1.1f;
		Controller.Level_Start_Time = 1f;
		Controller.Bullet_Charge = Kit.Clip("Bullet_Charge", 0.5f);
		Controller.Bullet_Heat = Kit.Clip("Bullet_Heat", 0.5f);

		Controller.Gui_Score = Hud_Text("Gui_Score", "0", 600, 570);
		Controller.Gui_Lives = Hud_Text("Gui_Lives", "3", 20, 540);
		Controller.Gui_Power = Hud_Text("Gui_Power", "1", 120, 540);
		Controller.Gui_Level_And_Section = Hud_Text("Gui_Level_And_Section", "", 600, 300);

		Kit.Bar(Kit.Object("Gui_Heat"), 20, 20, 200, 20);

		Levels_Name();
		Music();

		GameObject Camera = Kit.Object("Main Camera", "MainCamera", null, new Vector3(0, 40, 0));
		Camera.transform.rotation = Quaternion.Euler(90, 0, 0);
		Camera_Shake Shake = Camera.AddComponent<Camera_Shake>();
		// Steps of 3 degrees swing the camera 3 degrees each way; one shake takes 6 frames, so the
		// camera pickup's 100 shakes last ten seconds and a hit's 6 shakes 0.6 s.
		Shake.Degree = 3;
		Shake.Speed = 3f;
		Shake.enabled = false;

		Kit.Object("Spawn", "Spawn", null, new Vector3(0, 0, -9f));

		GameObject Extra_Life = Kit.Object("Extra_Life", null, null, new Vector3(0, 1, 12));
		Extra_Life.AddComponent<Extra_Life_Hide>().Life_Time = 2f;
		Kit.Object("Extra_Life_Mesh", null, Extra_Life).AddComponent<MeshRenderer>().enabled = false;

		Kit.Gui("Gui_Sheild", 240, 10, 50, 50, 0, false, false);
		Kit.Gui("Gui_Camera", 300, 10, 50, 50, 0, false, false);
		Kit.Gui("Gui_Confused", 360, 10, 50, 50, 0, false, false);
		Kit.Gui("Gui_Bomb", 420, 10, 50, 50, 0, false, false);
		Kit.Gui("Gui_Button_Bomb", 1246, 477, 100, 100, 0, true, false).gameObject.AddComponent<Bomb_Create>();

		Star_Plane("Star_Plane_Up", new Vector3(0, 1, 14));
		Star_Plane("Star_Plane_Down", new Vector3(0, 1, -14));
		Star_Plane("Star_Plane_Left", new Vector3(-16, 1, 0));
		Star_Plane("Star_Plane_Right", new Vector3(16, 1, 0));
		Kit.Sound(Kit.Object("Confused_Shape"), "Confused_Shape", 2f, true);

		Pause_And_Help();
		Kit.Fade("Gui_Fade_Game_Over", 0, 0, 1366, 597, -2, 0.005f, 0f, 1f, true, false, false);

		Wall("Boundary_Left", new Vector3(-Wall_X, 0, 5), new Vector3(2, 20, 80));
		Wall("Boundary_Right", new Vector3(Wall_X, 0, 5), new Vector3(2, 20, 80));
		Wall("Boundary_Top", new Vector3(0, 0, Wall_Top), new Vector3(2 * Wall_X, 20, 2));
		Wall("Boundary_Bottom", new Vector3(0, 0, Wall_Bottom), new Vector3(2 * Wall_X, 20, 2));
		return Controller;
	}

	static GUIText Hud_Text (string Name, string Content, float X, float Y) {
		GUIText Text = Kit.Text(Name, Content, 31);
		Text.pixelOffset = new Vector2(X, Y);
		return Text;
	}

	/// <summary>
	/// The round title: hidden until Game_Controller shows it, every title of Level_Name filled.
	/// </summary>
	static void Levels_Name () {
		Gui_Texture_Pos_Scale Gui = Kit.Gui("Gui_Levels_Name", 383, 120, 600, 150, 0, false, false);
		Level_Name Name = Kit.Named(Gui.gameObject.AddComponent<Level_Name>());
		Gui.Tex = Name.Ribbo_Attack;
	}

	static void Music () {
		GameObject Player = Kit.Object("Music_Player");
		Music_Player Music = Player.AddComponent<Music_Player>();
		Music.Music_1 = Kit.Clip("Music_1", 120f);
		Music.Music_2 = Kit.Clip("Music_2", 120f);
		Music.Music_3 = Kit.Clip("Music_3", 120f);
		Music.Music_4 = Kit.Clip("Music_4", 120f);
		Music.Music_Level_Complete = Kit.Clip("Music_Level_Complete", 5f);
		Music.Music_Gift = Kit.Clip("Music_Gift", 60f);
		Music.Music_Giant = Kit.Clip("Music_Giant", 90f);
		Kit.Sound(Player, null, 1f, true);
	}

	static void Star_Plane (string Name, Vector3 Position) {
		Kit.Object(Name, null, null, Position).AddComponent<MeshRenderer>().enabled = false;
	}

	/// <summary>
	/// The pause overlay (a finished fade-out that Pause_Game toggles), its three buttons and the
	/// eight help pages; only the pause button shows at first.
	/// </summary>
	static void Pause_And_Help () {
		Kit.Gui("Gui_Button_Pause", 1266, 10, 80, 80, 0, true);
		Kit.Fade("Gui_Fade_Pause_Menu", 0, 0, 1366, 597, 1, 0.0625f, 0.75f, 0f, false, true, true);
		Kit.Gui("Gui_Button_Resume", 533, 140, 300, 80, -1, true, false);
		Kit.Gui("Gui_Button_Help", 533, 260, 300, 80, -1, true, false);
		Kit.Gui("Gui_Button_Back_To_Menu", 533, 380, 300, 80, -1, true, false);

		Kit.Gui("Gui_Help_Title", 483, 15, 400, 70, -1, false, false);
		Gui_Texture_Pos_Scale Images = Kit.Gui("Gui_Help_Images", 383, 110, 600, 360, -1, false, false);
		Change_Help_Images Pages = Kit.Named(Images.gameObject.AddComponent<Change_Help_Images>());
		Images.Tex = Pages.Blue_Bullet;
		Kit.Gui("Gui_Button_Backward", 243, 240, 100, 100, -1, true, false);
		Kit.Gui("Gui_Button_Forward", 1023, 240, 100, 100, -1, true, false);
		Kit.Gui("Gui_Button_Back_To_Pause", 583, 495, 200, 80, -1, true, false);
	}

	static void Wall (string Name, Vector3 Position, Vector3 Size) {
		GameObject Made = Kit.Object(Name, "Boundary", null, Position);
		Made.AddComponent<BoxCollider>().size = Size;
		Made.AddComponent<On_Collision>();
	}

	// ---------------------------------------------------------------- step 2: shared prefabs

	static void Shared_Prefabs (Game_Controller Controller) {
		Controller.Overheat = Effect("Overheat", Cooling_Time, 0.5f);
		Controller.Extra_Life_Sound = Kit.Sound_Prefab("Extra_Life_Sound", 1.5f);
		Controller.TimeOut_Sound = Kit.Sound_Prefab("TimeOut_Sound", 1f);
		// The game-over sound waits for the last explosion to die down.
		GameObject No_Lives = Kit.Prefab("No_Lives_Sound");
		Kit.Sound(No_Lives, "No_Lives_Sound", 2f);
		No_Lives.AddComponent<Delay_Play_Sound>().Delay = 1f;
		Controller.No_Lives_Sound = No_Lives;

		Effect("Explosion", 1.5f, 1.5f);
		Effect("Rabbit_Explosion", 1f, 0f);
		Effect("Rock_Explosion", 1f, 0f).AddComponent<Rock_Random_Sound>();
		Effect("Bubble_Explosion", 1f, 0.5f);
		Effect("Link_Explosion", 1f, 0.5f);
		Effect("Gift_Explosion", 1f, 0.5f);
		Effect("Ufo_Explosion", 1f, 1f);
		Effect("Rabbit_Hit", 0.5f, 0f);
		Effect("Rock_Hit", 0.5f, 0f).AddComponent<Rock_Random_Sound>();
		Effect("Ufo_Hit", 0.5f, 0.3f);
		Effect("Bubble_Hit", 0.5f, 0.3f);
		Effect("Bomb_Explosion", 2f, 2f);
		GameObject Rabbit_Hit_Sound = Effect("Rabbit_Hit_Sound", 1f, 0f);
		Rabbit_Hit_Sound.AddComponent<Hit_Rabbit_Sound>();
		Random_Clips(Rabbit_Hit_Sound);
		Random_Clips(Kit.Find_Prefab("Rock_Explosion"));
		Random_Clips(Kit.Find_Prefab("Rock_Hit"));
		Kit.Sound_Prefab("Coin_Sound", 0.5f);
		Kit.Sound_Prefab("Collect_Items_Sound", 0.5f);

		Pickup("Energy", "Energy");
		Pickup("Bullet_1", "Bullet_Mode");
		Pickup("Bullet_2", "Bullet_Mode");
		Pickup("Bullet_3", "Bullet_Mode");
		Pickup("Bomb", "Bomb_Mode");
		Pickup("Sheild", "Sheild_Mode");
		Pickup("Camera_Shake", "Camera_Mode");
		Pickup("Confused", "Confused_Mode");
		Coin("Golden_Coin");
		Coin("Silver_Coin");
		Coin("Bronze_Coin");

		// A Plan_O rabbit leaves its umbrella where it was shot; it drifts on down at the
		// rabbits' pace and counts as an enemy until shot or gone. It is made with the shot's
		// rotation (right toward +z), so -x of its own is toward the rocket.
		GameObject Umbrella = Kit.Prefab("Umbrella", "Umbrella");
		Body(Umbrella, 1f);
		Umbrella.AddComponent<Enemy_Health>().Health = 1;
		Rabbit_Umbrella_Fall Fall = Umbrella.AddComponent<Rabbit_Umbrella_Fall>();
		Fall.Speed = 3f;
		Fall.Vector = new Vector3(-1, 0, 0);
		Umbrella.AddComponent<Destroy_By_Boundary>();

		// What enemies fire (Enemy_Bullet_Down): flies along its forward, so the firing
		// enemy's Source faces -z (Quaternion.Euler(0, 180, 0)).
		GameObject Bullet = Kit.Prefab("Enemy_Bullet", "Enemy_Bullet");
		Body(Bullet, 0.3f);
		Bullet.AddComponent<Fall_Down_Objects>().Speed = 16f;
		Bullet.AddComponent<Destroy_By_Boundary>();
	}

	/// <summary>
	/// A prefab that shows for Life_Time seconds, with a sound if Sound_Length is above zero.
	/// </summary>
	static GameObject Effect (string Name, float Life_Time, float Sound_Length) {
		GameObject Made = Kit.Prefab(Name);
		Made.AddComponent<Destroy_By_Time>().Life_Time = Life_Time;
		if (Sound_Length > 0) {
			Kit.Sound(Made, Name, Sound_Length, false, true);
		}
		return Made;
	}

	/// <summary>
	/// The source and three clips that Hit_Rabbit_Sound or Rock_Random_Sound picks from.
	/// </summary>
	static void Random_Clips (GameObject Owner) {
		AudioClip Hit_1 = Kit.Clip("Hit_1", 0.5f);
		if (Owner.GetComponent<AudioSource>() == null) {
			Kit.Sound(Owner, null, 0.5f);
		}
		Owner.GetComponent<AudioSource>().clip = Hit_1;
		Hit_Rabbit_Sound Rabbit = Owner.GetComponent<Hit_Rabbit_Sound>();
		if (Rabbit != null) {
			Rabbit.Hit_1 = Hit_1;
			Rabbit.Hit_2 = Kit.Clip("Hit_2", 0.5f);
			Rabbit.Hit_3 = Kit.Clip("Hit_3", 0.5f);
		}
		Rock_Random_Sound Rock = Owner.GetComponent<Rock_Random_Sound>();
		if (Rock != null) {
			Rock.Hit_1 = Hit_1;
			Rock.Hit_2 = Kit.Clip("Hit_2", 0.5f);
			Rock.Hit_3 = Kit.Clip("Hit_3", 0.5f);
		}
	}

	static void Body (GameObject Owner, float Radius) {
		Owner.AddComponent<Rigidbody>();
		Owner.AddComponent<SphereCollider>().radius = Radius;
	}

	/// <summary>
	/// A pickup: faces -z (Shot_Move drops it with this rotation) and falls toward the rocket.
	/// </summary>
	static void Pickup (string Name, string Tag) {
		GameObject Made = Kit.Prefab(Name, Tag);
		Made.transform.rotation = Quaternion.Euler(0, 180, 0);
		Body(Made, 0.8f);
		Made.AddComponent<Fall_Down_Objects>().Speed = 6f;
		Made.AddComponent<Destroy_By_Boundary>();
	}

	/// <summary>
	/// A coin: Coin_Fall turns a shot's rotation so that it falls toward -z.
	/// </summary>
	static void Coin (string Name) {
		GameObject Made = Kit.Prefab(Name, Name);
		Body(Made, 0.6f);
		Made.AddComponent<Coin_Fall>().Speed = 7f;
		Made.AddComponent<Destroy_By_Boundary>();
	}

	// ---------------------------------------------------------------- step 5: shots and player

	/// <summary>
	/// Kind 1 fires parallel bolts, kind 2 a fan, kind 3 faster, wider parallel bolts; the power
	/// is the number of bolts.
	/// </summary>
	static GameObject Shot (int Kind, int Power) {
		GameObject Root = Kit.Prefab("Shot_" + Kind + "_" + Power);
		Root.AddComponent<Destroy_By_Time>().Life_Time = 3f;
		float Speed = Kind == 1 ? 30f : Kind == 2 ? 32f : 40f;
		float Spacing = Kind == 1 ? 0.6f : Kind == 2 ? 0.3f : 0.9f;
		float Spread = Kind == 2 ? 6f : 0f;
		for (int i = 0; i < Power; i++) {
			float Offset = i - (Power - 1) / 2f;
			// The shot is made with Toward_High_Z, so its local z is the world's -x.
			GameObject Bolt = Kit.Object("Shot_Bolt", null, Root, new Vector3(0, 0, Offset * Spacing));
			Bolt.transform.localRotation = Quaternion.Euler(0, Offset * Spread, 0);
			Body(Bolt, 0.8f);
			Shot_Fields(Bolt.AddComponent<Shot_Move>(), Speed);
			Bolt.AddComponent<Destroy_By_Boundary>();
		}
		return Root;
	}

	/// <summary>
	/// The bomb: a bar across the field (inside the side walls) that sweeps up from behind the
	/// rocket and takes 50 health from each enemy it passes.
	/// </summary>
	static GameObject Bomb_Shot () {
		GameObject Made = Kit.Prefab("Bomb_Shot");
		Made.transform.position = new Vector3(0, 0, -14f);
		Made.transform.rotation = Toward_High_Z;
		Made.AddComponent<Rigidbody>();
		Made.AddComponent<BoxCollider>().size = new Vector3(1f, 4f, 2 * Wall_X - 8f);
		Shot_Fields(Made.AddComponent<Shot_Move>(), 25f);
		Made.AddComponent<Destroy_By_Boundary>();
		return Made;
	}

	static void Shot_Fields (Shot_Move Shot, float Speed) {
		Shot.Speed = Speed;
		Shot.Rabbit_Hit = Kit.Find_Prefab("Rabbit_Hit");
		Shot.Rabbit_Explosion = Kit.Find_Prefab("Rabbit_Explosion");
		Shot.Rabbit_Hit_Sound = Kit.Find_Prefab("Rabbit_Hit_Sound");
		Shot.Rock_Hit = Kit.Find_Prefab("Rock_Hit");
		Shot.Rock_Explosion = Kit.Find_Prefab("Rock_Explosion");
		Shot.Ufo_Hit = Kit.Find_Prefab("Ufo_Hit");
		Shot.Ufo_Explosion = Kit.Find_Prefab("Ufo_Explosion");
		Shot.Bubble_Hit = Kit.Find_Prefab("Bubble_Hit");
		Shot.Bubble_Explosion = Kit.Find_Prefab("Bubble_Explosion");
		Shot.Link_Explosion = Kit.Find_Prefab("Link_Explosion");
		Shot.Iron_Carrot_Explosion = Kit.Find_Prefab("Iron_Carrot_Explosion");
		Shot.Gift_Explosion = Kit.Find_Prefab("Gift_Explosion");
		Shot.Hat_Hit = Kit.Find_Prefab("Hat_Hit");
		Shot.Energy = Kit.Find_Prefab("Energy");
		Shot.Bullet_1 = Kit.Find_Prefab("Bullet_1");
		Shot.Bullet_2 = Kit.Find_Prefab("Bullet_2");
		Shot.Bullet_3 = Kit.Find_Prefab("Bullet_3");
		Shot.Bomb = Kit.Find_Prefab("Bomb");
		Shot.Sheild = Kit.Find_Prefab("Sheild");
		Shot.Camera_Shake = Kit.Find_Prefab("Camera_Shake");
		Shot.Confused = Kit.Find_Prefab("Confused");
		Shot.Umbrella = Kit.Find_Prefab("Umbrella");
		Shot.Golden_Coin = Kit.Find_Prefab("Golden_Coin");
		Shot.Silver_Coin = Kit.Find_Prefab("Silver_Coin");
		Shot.Bronze_Coin = Kit.Find_Prefab("Bronze_Coin");
		Shot.Giant_Die = Kit.Find_Prefab("Giant_Die");
	}

	/// <summary>
	/// The player: the root steers and fires; the Rocket child takes the hits (its collider is
	/// turned on when it has flown in); Protect is the shield, shown for the first seconds of each
	/// rocket and for ten seconds after a shield pickup.
	/// </summary>
	static GameObject Player_Prefab () {
		GameObject Player = Kit.Prefab("Player", "Player");
		Player.transform.position = new Vector3(0, 0, Rocket_Start_Z);
		Player.AddComponent<Rigidbody>();
		Player_Control Control = Player.AddComponent<Player_Control>();
		Player.AddComponent<Active_Confused>();

		GameObject Rocket = Kit.Object("Rocket", null, Player);
		Rocket.transform.localRotation = Quaternion.Euler(15, 0, 0);
		Control.Rigi_Rocket = Rocket.AddComponent<Rigidbody>();
		Rocket.AddComponent<Animation>();
		// Small beside the field (about 28 units wide), so that waves leave room to fly through.
		CapsuleCollider Collider = Rocket.AddComponent<CapsuleCollider>();
		Collider.radius = 0.4f;
		Collider.height = 1.2f;
		Collider.direction = 2;
		Collider.enabled = false;
		Player_On_Collision Hits = Rocket.AddComponent<Player_On_Collision>();
		Hits.Rocket = Player;
		Hits.Explosion = Kit.Find_Prefab("Explosion");
		Hits.Rabbit_Explosion = Kit.Find_Prefab("Rabbit_Explosion");
		Hits.Rock_Explosion = Kit.Find_Prefab("Rock_Explosion");
		Hits.Bubble_Explosion = Kit.Find_Prefab("Bubble_Explosion");
		Hits.Link_Explosion = Kit.Find_Prefab("Link_Explosion");
		Hits.Gift_Explosion = Kit.Find_Prefab("Gift_Explosion");
		Hits.Coin_Sound = Kit.Find_Prefab("Coin_Sound");
		Hits.Collect_Items_Sound = Kit.Find_Prefab("Collect_Items_Sound");
		Kit.Object("Flame", null, Rocket, new Vector3(0, 0, -1.5f)).AddComponent<ParticleSystem>().startSize = 1.5f;

		GameObject Spawn = Kit.Object("Shot_Spawn", null, Player, new Vector3(0, 0, 1.5f));
		Spawn.transform.localRotation = Toward_High_Z;

		GameObject Protect = Kit.Object("Protect", null, Player);
		Protect.AddComponent<Protect_Hide>().Life_Time = 2.5f;
		Kit.Object("Protect_Mesh", null, Protect).AddComponent<MeshRenderer>();

		Control.Speed = 0.05f;
		Control.Rocket = Rocket;
		Control.Boundary = new Boundary();
		Control.Boundary.xMin = -Rocket_X;
		Control.Boundary.xMax = Rocket_X;
		Control.Bullet_1 = Kit.Clip("Bullet_1", 0.2f);
		Control.Bullet_2 = Kit.Clip("Bullet_2", 0.2f);
		Control.Bullet_3 = Kit.Clip("Bullet_3", 0.2f);
		Kit.Sound(Player, null).clip = Control.Bullet_1;
		Control.Shot_Spawn = Spawn.transform;
		Control.Shot_Rate = 0.06f;

		Bomb_Create Bomb = GameObject.Find("Gui_Button_Bomb").GetComponent<Bomb_Create>();
		Bomb.Bomb_Shot = Bomb_Shot();
		Bomb.Bomb_Explosion = Kit.Find_Prefab("Bomb_Explosion");
		GameObject[] Shots = new GameObject[15];
		for (int i = 0; i < 15; i++) {
			Shots[i] = Shot(i / 5 + 1, i % 5 + 1);
		}
		Control.Shot_1_1 = Shots[0]; Control.Shot_1_2 = Shots[1]; Control.Shot_1_3 = Shots[2];
		Control.Shot_1_4 = Shots[3]; Control.Shot_1_5 = Shots[4];
		Control.Shot_2_1 = Shots[5]; Control.Shot_2_2 = Shots[6]; Control.Shot_2_3 = Shots[7];
		Control.Shot_2_4 = Shots[8]; Control.Shot_2_5 = Shots[9];
		Control.Shot_3_1 = Shots[10]; Control.Shot_3_2 = Shots[11]; Control.Shot_3_3 = Shots[12];
		Control.Shot_3_4 = Shots[13]; Control.Shot_3_5 = Shots[14];
		return Player;
	}
}
