using UnityEngine;

/// <summary>
/// Lays out In_Game's bosses (Giant_Plan_A..D and what they throw), the boss death, the gift round
/// and the skies, and puts the first sky into the scene.
/// </summary>
public static class In_Game_Bosses {

	/// <summary>
	/// Hit points of each boss (of the three laser guns together): its bar starts half full, as the
	/// bars show 200 as empty, and holding fire on it takes about seven seconds.
	/// </summary>
	public const int Boss_Health = 100;

	public static void Lay_Out (Game_Controller Controller) {
		GameObject Giant_Die = Kit.Prefab("Giant_Die");
		Giant_Die.AddComponent<Giant_Dead>();
		Kit.Sound(Giant_Die, "Giant_Die", 2f);
		Kit.Sound_Prefab("Iron_Carrot_Explosion", 2f);
		Kit.Sound_Prefab("Hat_Hit", 1f);

		Controller.Plan_1_Giant = Iron_Carrot_Plan();
		Controller.Plan_2_Giant = Hat_Plan();
		Controller.Plan_3_Giant = Laser_Plan(Giant_Die);
		Controller.Plan_4_Giant = Giant_Rabbit_Plan();
		Controller.Plan_Gift = Gift_Plan();

		GameObject First_Sky = Skies();
		GameObject Sky = (GameObject)Object.Instantiate(First_Sky);
		// The prefabs spin fast so that a new sky slows down into place; the first one starts slow.
		Sky.GetComponent<Rotate_Sky>().Speed = 0.05f;
	}

	/// <summary>
	/// A rigid body with a box collider and hit points.
	/// </summary>
	static void Body (GameObject Owner, Vector3 Size, int Health) {
		Owner.AddComponent<Rigidbody>();
		Owner.AddComponent<BoxCollider>().size = Size;
		Owner.AddComponent<Enemy_Health>().Health = Health;
	}

	/// <summary>
	/// The boss's health bar at the top of the screen.
	/// </summary>
	static void Health_Bar (GameObject Owner) {
		Kit.Bar(Owner, 483, 70, 400, 18);
	}

	/// <summary>
	/// A child transform at a local position and rotation.
	/// </summary>
	static Transform Child (GameObject Parent, string Name, Vector3 Position, Quaternion Rotation) {
		GameObject Made = Kit.Object(Name, null, Parent, Position);
		Made.transform.localRotation = Rotation;
		return Made.transform;
	}

	/// <summary>
	/// The rabbit the hat fires and the giant rabbit drops: it flies along its own up axis, which
	/// the spawn points turn toward the rocket.
	/// </summary>
	static GameObject Boss_Rabbit () {
		GameObject Rabbit = Kit.Prefab("Rabbit_Giant", "Rabbit_TwoShot");
		Rabbit.AddComponent<Rigidbody>();
		Rabbit.AddComponent<SphereCollider>().radius = 0.8f;
		Rabbit.AddComponent<Enemy_Health>().Health = 2;
		Rabbit.AddComponent<Animation>();
		Rabbit.AddComponent<Move_Diagonal>().Speed = 9f;
		Rabbit.AddComponent<Destroy_By_Boundary>();
		return Rabbit;
	}

	/// <summary>
	/// The carrot the iron carrot throws along its spawn's forward axis.
	/// </summary>
	static GameObject Carrot () {
		GameObject Carrot = Kit.Find_Prefab("Carrot");
		if (Carrot != null) {
			return Carrot;
		}
		Carrot = Kit.Prefab("Carrot", "Carrot");
		Carrot.AddComponent<Rigidbody>();
		Carrot.AddComponent<SphereCollider>().radius = 0.5f;
		Carrot.AddComponent<Fall_Down_Objects>().Speed = 12f;
		Carrot.AddComponent<Random_Rotate_Up>();
		Carrot.AddComponent<Destroy_By_Boundary>();
		return Carrot;
	}

	/// <summary>
	/// Giant_Plan_A makes the iron carrot, which comes in along its forward axis (toward low z) and
	/// spins there throwing carrots.
	/// </summary>
	static GameObject Iron_Carrot_Plan () {
		GameObject Iron = Kit.Prefab("Iron_Carrot", "Iron_Carrot");
		Iron.transform.position = new Vector3(0, 0, 22);
		Iron.transform.rotation = Quaternion.Euler(0, 180, 0);
		Body(Iron, new Vector3(6, 6, 6), Boss_Health);
		Health_Bar(Iron);
		Iron.AddComponent<Rotate_2D>();
		Iron_Carrot Script = Iron.AddComponent<Iron_Carrot>();
		Script.Spawn = Child(Iron, "Carrot_Spawn", new Vector3(0, 0, 3.5f), Quaternion.identity);
		Script.Carrot = Carrot();

		GameObject Plan = Kit.Prefab("Giant_Plan_A");
		Plan.AddComponent<Giant_Plan_A>().Iron_Carrot = Iron;
		return Plan;
	}

	/// <summary>
	/// Giant_Plan_B is the magical hat: its up axis points toward the rocket, so it climbs down the
	/// field, drifts sideways and fires rabbits.
	/// </summary>
	static GameObject Hat_Plan () {
		GameObject Hat = Kit.Prefab("Giant_Plan_B", "Hat");
		Hat.transform.position = new Vector3(0, -1.153489f, 22);
		Hat.transform.rotation = Quaternion.Euler(-90, 0, 0);
		Body(Hat, new Vector3(6, 6, 6), Boss_Health);
		Health_Bar(Hat);
		Hat.AddComponent<Animation>();
		Hat_Bat Script = Hat.AddComponent<Hat_Bat>();
		Script.Rabbit = Boss_Rabbit();
		Script.Spawn = Child(Hat, "Rabbit_Spawn", new Vector3(0, 4, 1.153489f), Quaternion.identity);
		return Hat;
	}

	/// <summary>
	/// Giant_Plan_C: three laser guns side by side, each aiming and firing in its own lane; the
	/// plan's bar shows their summed health.
	/// </summary>
	static GameObject Laser_Plan (GameObject Giant_Die) {
		GameObject Plan = Kit.Prefab("Giant_Plan_C");
		Plan.AddComponent<Laser_Gun_Set_Health>().Giant_Die = Giant_Die;
		Health_Bar(Plan);
		Laser_Gun(Plan, "Left", -8, -12, -5, Boss_Health / 3);
		Laser_Gun(Plan, "Middle", 0, -3, 3, Boss_Health - 2 * (Boss_Health / 3));
		Laser_Gun(Plan, "Right", 8, 5, 12, Boss_Health / 3);
		return Plan;
	}

	static void Laser_Gun (GameObject Plan, string Side, float X, float Min_X, float Max_X, int Health) {
		GameObject Gun = Kit.Object("Laser_Gun_" + Side, "Laser_Gun", Plan, new Vector3(X, 0, 22));
		// Forward toward low z, as the gun comes in along it.
		Gun.transform.localRotation = Quaternion.Euler(0, 180, 0);
		Body(Gun, new Vector3(4, 6, 4), Health);
		Laser_Gun Script = Gun.AddComponent<Laser_Gun>();
		Script.Min_X_Clamp = Min_X;
		Script.Max_X_Clamp = Max_X;

		Script.Laser_Direction = Kit.Prefab(Side + "_Laser_Direction");
		Script.Laser_Direction.AddComponent<Destroy_By_Time>().Life_Time = 1f;
		Kit.Sound(Script.Laser_Direction, "Laser_Aim", 1f, false, true);

		// The beam reaches from the gun down past the rocket's line (z = -11.53).
		Script.Laser_Shot = Kit.Prefab(Side + "_Laser_Shot", "Laser_Shot");
		Script.Laser_Shot.AddComponent<Rigidbody>();
		Script.Laser_Shot.AddComponent<BoxCollider>().size = new Vector3(1.2f, 8, 26);
		Script.Laser_Shot.AddComponent<Destroy_By_Time>().Life_Time = 0.6f;
		Kit.Sound(Script.Laser_Shot, "Laser_Shot", 0.6f, false, true);
	}

	/// <summary>
	/// Giant_Plan_D is the giant rabbit: its down axis points toward the rocket; it slides tilted,
	/// bobs, and drops rabbits from its Source.
	/// </summary>
	static GameObject Giant_Rabbit_Plan () {
		GameObject Giant = Kit.Prefab("Giant_Plan_D", "Giant_Rabbit");
		Giant.transform.position = new Vector3(0, 0, 22);
		Giant.transform.rotation = Quaternion.Euler(90, 0, 0);
		Body(Giant, new Vector3(7, 7, 7), Boss_Health);
		Health_Bar(Giant);
		Giant.AddComponent<Animation>();
		Giant.AddComponent<Giant_Rabbit>();
		Giant.AddComponent<Giant_Move_Up_Down>();
		Giant_Rabbit_Fall Fall = Giant.AddComponent<Giant_Rabbit_Fall>();
		Fall.Rabbit = Boss_Rabbit();
		// Turned half round so the dropped rabbits' up axis points toward the rocket.
		Fall.Source = Child(Giant, "Source", new Vector3(0, -4.5f, 0), Quaternion.Euler(180, 0, 0));
		Fall.enabled = false;
		return Giant;
	}

	/// <summary>
	/// Gift_Plan drops its six gifts from Source at the top of the field.
	/// </summary>
	static GameObject Gift_Plan () {
		GameObject Plan = Kit.Prefab("Gift_Plan");
		Gift_Plan Script = Plan.AddComponent<Gift_Plan>();
		Script.Rate = 0.15f;
		Script.Source = Child(Plan, "Source", new Vector3(0, 0, 20), Quaternion.identity);
		Script.Gift_1 = Gift(1);
		Script.Gift_2 = Gift(2);
		Script.Gift_3 = Gift(3);
		Script.Gift_4 = Gift(4);
		Script.Gift_5 = Gift(5);
		Script.Gift_6 = Gift(6);
		return Plan;
	}

	static GameObject Gift (int Number) {
		GameObject Gift = Kit.Prefab("Gift_" + Number, "Gift");
		Gift.AddComponent<Rigidbody>();
		Gift.AddComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 1.5f);
		Gift.AddComponent<Enemy_Health>().Health = 1;
		Gift.AddComponent<Gift_Fall_Down>().Speed = 10f + Number;
		Gift.AddComponent<Gift_Random_Angle>();
		Gift_Random_Scale Scale = Gift.AddComponent<Gift_Random_Scale>();
		Scale.Min_Scale = 0.8f;
		Scale.Max_Scale = 1.3f;
		Gift.AddComponent<Destroy_By_Boundary>();
		return Gift;
	}

	/// <summary>
	/// The three skies (all named Sky, each told apart by its mesh child Sky_1..3) and Sky_Blur,
	/// which swaps one for another; returns sky 1.
	/// </summary>
	static GameObject Skies () {
		GameObject Rocket_On = Kit.Sound_Prefab("Rocket_On_Sound", 2f);
		GameObject Rocket_Off = Kit.Sound_Prefab("Rocket_Off_Sound", 2f);
		GameObject Blur = Kit.Prefab("Sky_Blur");
		Blur.transform.position = new Vector3(0, -30, 0);
		Blur.transform.rotation = Quaternion.Euler(-90, 0, 0);
		Rotate_Sky_Blur Blur_Script = Blur.AddComponent<Rotate_Sky_Blur>();
		Blur_Script.Speed = 1f;

		GameObject[] Sky = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			Sky[i] = Engine.Prefab("Sky");
			Kit.Prefabs["Sky_" + (i + 1)] = Sky[i];
			Sky[i].transform.position = new Vector3(0, -30, 0);
			Sky[i].transform.rotation = Quaternion.Euler(-90, 0, 0);
			Rotate_Sky Rotate = Sky[i].AddComponent<Rotate_Sky>();
			Rotate.Sky_Blur = Blur;
			Rotate.Rocket_On_Sound = Rocket_On;
			Rotate.Speed = 1f;
			Sky[i].AddComponent<Sky_Play_Sound_Rocket_Off>().Rocket_Off_Sound = Rocket_Off;
			Kit.Object("Sky_" + (i + 1), null, Sky[i]).AddComponent<MeshRenderer>();
		}
		Blur_Script.Sky_1 = Sky[0];
		Blur_Script.Sky_2 = Sky[1];
		Blur_Script.Sky_3 = Sky[2];
		return Sky[0];
	}
}
