using UnityEngine;

/// <summary>
/// Lays out In_Game's sixteen plan prefabs Plan_A..Plan_P and their enemies, and hands them to the
/// Game_Controller as Plan_1..Plan_16.
/// Enemies are made inside the walls of In_Game_Scene (x = ±35, z = 35 and -25), most of them at
/// Top_Z or at ±Side_X, come at the rocket (z = -11.53) and leave through a wall, which their
/// Destroy_By_Boundary answers; so every plan sees its Count fall to 0 and ends, shot at or not.
/// Headings are degrees clockwise on the screen from +z: 0 away from the rocket, 90 toward +x,
/// 180 toward the rocket, 270 toward -x.
/// </summary>
public static class In_Game_Plans {

	/// <summary>
	/// Where falling enemies are made: above the screen, below the top wall.
	/// </summary>
	public const float Top_Z = 24f;

	/// <summary>
	/// Where enemies that come in from the side are made: beside the screen, inside the side walls.
	/// </summary>
	public const float Side_X = 30f;

	public static void Lay_Out (Game_Controller Controller) {
		Controller.Plan_1 = Plan_A();
		Controller.Plan_2 = Plan_B();
		Controller.Plan_3 = Plan_C();
		Controller.Plan_4 = Plan_D();
		Controller.Plan_5 = Plan_E();
		Controller.Plan_6 = Plan_F();
		Controller.Plan_7 = Plan_G();
		Controller.Plan_8 = Plan_H();
		Controller.Plan_9 = Plan_I();
		Controller.Plan_10 = Plan_J();
		Controller.Plan_11 = Plan_K();
		Controller.Plan_12 = Plan_L();
		Controller.Plan_13 = Plan_M();
		Controller.Plan_14 = Plan_N();
		Controller.Plan_15 = Plan_O();
		Controller.Plan_16 = Plan_P();
	}

	// ---------------------------------------------------------------- pieces

	/// <summary>
	/// A rotation whose up axis (the way Vector3.up movers go) has the given heading on the screen.
	/// Face_Up turns its forward axis toward the camera, so turning about forward goes clockwise;
	/// otherwise forward points away and turning about it goes anticlockwise.
	/// </summary>
	static Quaternion Heading (float Degrees, bool Face_Up = false) {
		return Face_Up ? Quaternion.Euler(-90, Degrees + 180, 0) : Quaternion.Euler(90, Degrees, 0);
	}

	/// <summary>
	/// A plan child that the plan spawns from, at a position and local rotation.
	/// </summary>
	static Transform Source (GameObject Plan, string Name, Vector3 Position, Quaternion Rotation) {
		GameObject Made = Kit.Object(Name, null, Plan, Position);
		Made.transform.localRotation = Rotation;
		return Made.transform;
	}

	/// <summary>
	/// A hittable enemy part: a rigid body with a sphere, hit points, and a child whose Animation
	/// plays what the scripts ask for.
	/// </summary>
	static void Body (GameObject Owner, float Radius, int Health, bool Leaves_By_Wall = true) {
		Owner.AddComponent<Rigidbody>();
		Owner.AddComponent<SphereCollider>().radius = Radius;
		Owner.AddComponent<Enemy_Health>().Health = Health;
		if (Leaves_By_Wall) {
			Owner.AddComponent<Destroy_By_Boundary>();
		}
		Kit.Object(Owner.name + "_Model", null, Owner).AddComponent<Animation>();
	}

	/// <summary>
	/// A two-shot rabbit prefab, tagged Rabbit_TwoShot, ready for its mover.
	/// </summary>
	static GameObject Rabbit (string Name) {
		GameObject Made = Kit.Prefab(Name, "Rabbit_TwoShot");
		Body(Made, 0.5f, 2);
		return Made;
	}

	/// <summary>
	/// A rabbit as a child of a group prefab (bubble, link or ring of rabbits).
	/// </summary>
	static GameObject Rabbit_Child (GameObject Parent, string Name, Vector3 Position) {
		GameObject Made = Kit.Object(Name, "Rabbit_TwoShot", Parent, Position);
		Body(Made, 0.5f, 2);
		return Made;
	}

	/// <summary>
	/// The untagged root of a group: it carries the group's mover and a small sphere at its middle
	/// that takes the whole group away at a wall.
	/// </summary>
	static GameObject Group (string Name) {
		GameObject Made = Kit.Prefab(Name);
		Made.AddComponent<Rigidbody>();
		Made.AddComponent<SphereCollider>().radius = 0.5f;
		Made.AddComponent<Destroy_By_Boundary>();
		return Made;
	}

	/// <summary>
	/// Speed for the movers that divide by it: they cover 100 / Speed units a second.
	/// </summary>
	static float Divisor (float Units_Per_Second) {
		return 100f / Units_Per_Second;
	}

	// ---------------------------------------------------------------- rabbits

	/// <summary>
	/// Rings: rabbits come in from one side, then each curves round a wide circle through the
	/// rocket's line and out through the bottom wall; sides alternate, two or four rings.
	/// </summary>
	static GameObject Plan_A () {
		GameObject Plan = Kit.Prefab("Plan_A");
		Plan_A Script = Plan.AddComponent<Plan_A>();
		Script.Quantity = 8;
		Script.Rate = 0.3f;
		Script.Rabbit_Left = Ring_Rabbit("Rabbit_Plan_A_Left", -10f, -4f);
		Script.Rabbit_Right = Ring_Rabbit("Rabbit_Plan_A_Right", 10f, 4f);
		Script.Source_Left = Source(Plan, "Source_Left", new Vector3(-Side_X, 0, 14), Heading(120));
		Script.Source_Right = Source(Plan, "Source_Right", new Vector3(Side_X, 0, 14), Heading(240));
		return Plan;
	}

	/// <summary>
	/// Flies at 15 units a second and turns on a circle of radius 16.5 once past Target.
	/// </summary>
	static GameObject Ring_Rabbit (string Name, float Angle, float Target) {
		GameObject Made = Rabbit(Name);
		Rotate_Around Mover = Made.AddComponent<Rotate_Around>();
		Mover.Angle = Angle;
		Mover.Target = Target;
		Mover.Speed = Divisor(15f);
		Mover.Rotate_Factor = Turn_Factor(15f, 16.5f);
		return Made;
	}

	/// <summary>
	/// Rotate_Factor for movers that turn 100 / Rotate_Factor degrees a second, so that at the given
	/// speed they go round a circle of the given radius.
	/// </summary>
	static float Turn_Factor (float Units_Per_Second, float Radius) {
		return 100f / (Units_Per_Second / Radius * 57.29578f);
	}

	/// <summary>
	/// Rabbits dropped straight down at random x; some drop carrots on the way.
	/// </summary>
	static GameObject Plan_B () {
		GameObject Plan = Kit.Prefab("Plan_B");
		Plan.transform.position = new Vector3(0, 0, Top_Z);
		Plan.AddComponent<Rigidbody>();
		Plan_B Script = Plan.AddComponent<Plan_B>();
		Script.Min = 0;
		Script.Max = 2;

		GameObject Rabbit_Fall = Rabbit("Rabbit_Plan_B");
		Rabbit_Move_Toward Mover = Rabbit_Fall.AddComponent<Rabbit_Move_Toward>();
		Mover.Speed = 8f;
		Mover.Vector = new Vector3(0, 0, -1);
		Carrot_Fall Carrots = Rabbit_Fall.AddComponent<Carrot_Fall>();
		Carrots.Carrot = Carrot();
		Carrots.Source = Source(Rabbit_Fall, "Carrot_Source", new Vector3(0, 0, -1), Quaternion.Euler(0, 180, 0));
		Script.Rabbit_Fall = Rabbit_Fall;
		return Plan;
	}

	/// <summary>
	/// The carrot a rabbit throws: along its forward axis, turned a random way first.
	/// </summary>
	static GameObject Carrot () {
		GameObject Made = Kit.Find_Prefab("Carrot");
		if (Made != null) {
			return Made;
		}
		Made = Kit.Prefab("Carrot", "Carrot");
		Made.AddComponent<Rigidbody>();
		Made.AddComponent<SphereCollider>().radius = 0.5f;
		Made.AddComponent<Rotate_Random_Angle>();
		Made.AddComponent<Fall_Down_Objects>().Speed = 12f;
		Made.AddComponent<Destroy_By_Boundary>();
		return Made;
	}

	/// <summary>
	/// Queues that come in from the sides and zigzag down between x = ±3 on half circles of
	/// radius 9, leaving through the bottom wall; two to four queues, sides alternating.
	/// </summary>
	static GameObject Plan_C () {
		GameObject Plan = Kit.Prefab("Plan_C");
		Plan_C Script = Plan.AddComponent<Plan_C>();
		Script.Quantity = 6;
		Script.Rate = 0.35f;
		Script.Delay_Next_Queue = 1.5f;
		Script.Rabbit_Left = Queue_Rabbit("Rabbit_Plan_C_Left", 1, 3f);
		Script.Rabbit_Right = Queue_Rabbit("Rabbit_Plan_C_Right", 2, -3f);
		Script.Source_Left = Source(Plan, "Source_Left", new Vector3(-Side_X, 0, 14), Heading(90, true));
		Script.Source_Right = Source(Plan, "Source_Right", new Vector3(Side_X, 0, 14), Heading(270, true));
		return Plan;
	}

	/// <summary>
	/// Flies at 25 units a second; past ±Target it turns on half circles of radius 9, so that it
	/// crosses the field twice above the rocket (where a firing rocket can cut the queue down) and
	/// passes the rocket's line on its second turn, near x = ±12.
	/// </summary>
	static GameObject Queue_Rabbit (string Name, int Direction, float Target) {
		GameObject Made = Rabbit(Name);
		Move_And_Rotate Mover = Made.AddComponent<Move_And_Rotate>();
		Mover.Direction = Direction;
		Mover.Target = Target;
		Mover.Speed = Divisor(25f);
		Mover.Rotate_Factor = Turn_Factor(25f, 9f);
		return Made;
	}

	/// <summary>
	/// Three rings, each from its own source near the top, each rabbit turning all the way on a
	/// circle wide enough to cross the rocket's line and the bottom wall.
	/// </summary>
	static GameObject Plan_D () {
		GameObject Plan = Kit.Prefab("Plan_D");
		Plan_D Script = Plan.AddComponent<Plan_D>();
		Script.Rate = 0.3f;
		Script.Rabbit_1 = Circle_Rabbit("Rabbit_Plan_D_1", 27.5f);
		Script.Rabbit_2 = Circle_Rabbit("Rabbit_Plan_D_2", 23.5f);
		Script.Rabbit_3 = Circle_Rabbit("Rabbit_Plan_D_3", 23.5f);
		Script.Source_1 = Source(Plan, "Source_1", new Vector3(0, 0, Top_Z), Heading(240));
		Script.Source_2 = Source(Plan, "Source_2", new Vector3(20, 0, 20), Heading(270));
		Script.Source_3 = Source(Plan, "Source_3", new Vector3(-20, 0, 20), Heading(90, true));
		return Plan;
	}

	/// <summary>
	/// Flies at 15 units a second, turning all the time on a circle of the given radius.
	/// </summary>
	static GameObject Circle_Rabbit (string Name, float Radius) {
		GameObject Made = Rabbit(Name);
		Three_Ring_Move_And_Rotate Mover = Made.AddComponent<Three_Ring_Move_And_Rotate>();
		Mover.Speed = Divisor(15f);
		Mover.Rotate_Factor = Turn_Factor(15f, Radius);
		return Made;
	}

	/// <summary>
	/// A stream of rabbits across the field toward the rocket's right.
	/// </summary>
	static GameObject Plan_E () {
		GameObject Plan = Kit.Prefab("Plan_E");
		Plan_E Script = Plan.AddComponent<Plan_E>();
		Script.Rate = 0.3f;
		Script.Rabbit = Diagonal_Rabbit("Rabbit_Plan_E", 150f);
		Script.Source = Source(Plan, "Source", new Vector3(10, 0, Top_Z), Heading(180));
		return Plan;
	}

	/// <summary>
	/// The mirror of Plan_E: the stream goes toward the rocket's left.
	/// </summary>
	static GameObject Plan_F () {
		GameObject Plan = Kit.Prefab("Plan_F");
		Plan_F Script = Plan.AddComponent<Plan_F>();
		Script.Rate = 0.3f;
		Script.Rabbit = Diagonal_Rabbit("Rabbit_Plan_F", 210f);
		Script.Source = Source(Plan, "Source", new Vector3(-10, 0, Top_Z), Heading(180));
		return Plan;
	}

	/// <summary>
	/// A rabbit that Move_Diagonal turns from straight down (its source) to the given heading.
	/// </summary>
	static GameObject Diagonal_Rabbit (string Name, float Heading_Degrees) {
		GameObject Made = Rabbit(Name);
		Move_Diagonal Mover = Made.AddComponent<Move_Diagonal>();
		Mover.Speed = Divisor(10f);
		Mover.Angle = Heading_Degrees - 180f;
		return Made;
	}

	// ---------------------------------------------------------------- rocks and ufos

	/// <summary>
	/// Rocks of two kinds stream down and to the right; their size sets their hit points.
	/// </summary>
	static GameObject Plan_G () {
		GameObject Plan = Kit.Prefab("Plan_G");
		Plan_G Script = Plan.AddComponent<Plan_G>();
		Script.Rate = 0.4f;
		Script.Source = Source(Plan, "Source", new Vector3(10, 0, Top_Z), Heading(150));
		Script.Rock_1 = Rock("Rock_1", 11f, 0f);
		Script.Rock_2 = Rock("Rock_2", 8f, 7f);
		return Plan;
	}

	/// <summary>
	/// The mirror of Plan_G: rocks stream down and to the left.
	/// </summary>
	static GameObject Plan_H () {
		GameObject Plan = Kit.Prefab("Plan_H");
		Plan_H Script = Plan.AddComponent<Plan_H>();
		Script.Rate = 0.4f;
		Script.Source = Source(Plan, "Source", new Vector3(-10, 0, Top_Z), Heading(210));
		Script.Rock_1 = Rock("Rock_1", 11f, 0f);
		Script.Rock_2 = Rock("Rock_2", 8f, 7f);
		return Plan;
	}

	/// <summary>
	/// Rocks fall straight at the rocket, spread apart, at random gaps.
	/// </summary>
	static GameObject Plan_I () {
		GameObject Plan = Kit.Prefab("Plan_I");
		Plan_I Script = Plan.AddComponent<Plan_I>();
		Script.Rate = 0.6f;
		Script.Source = Source(Plan, "Source", new Vector3(0, 0, Top_Z), Heading(180));
		Script.Rock_1 = Rock("Rock_1", 11f, 0f);
		Script.Rock_2 = Rock("Rock_2", 8f, 7f);
		return Plan;
	}

	/// <summary>
	/// A rock flying along its up axis (its source's heading, turned by Angle), spinning about it.
	/// The rock plans share the two kinds.
	/// </summary>
	static GameObject Rock (string Name, float Units_Per_Second, float Angle) {
		GameObject Made = Kit.Find_Prefab(Name);
		if (Made != null) {
			return Made;
		}
		Made = Kit.Prefab(Name, "Rock");
		Body(Made, 1f, 2);
		Rock_Move_Diagonal Mover = Made.AddComponent<Rock_Move_Diagonal>();
		Mover.Speed = Divisor(Units_Per_Second);
		Mover.Angle = Angle;
		Random_Scale Scale = Made.AddComponent<Random_Scale>();
		Scale.Min_Scale = 1f;
		Scale.Max_Scale = 2.5f;
		Made.AddComponent<Random_Rotate_Up>();
		return Made;
	}

	/// <summary>
	/// UFOs cross the field from right to left above the rocket, firing down at it.
	/// </summary>
	static GameObject Plan_J () {
		GameObject Plan = Kit.Prefab("Plan_J");
		Plan_J Script = Plan.AddComponent<Plan_J>();
		Script.Rate = 3f;
		Script.Source = Source(Plan, "Source", new Vector3(Side_X, 0, 4), Quaternion.identity);
		Script.Ufo = Ufo("Ufo_Plan_J", Quaternion.Euler(0, 180, 0));
		return Plan;
	}

	/// <summary>
	/// The second UFO wave: from left to right, lower down.
	/// </summary>
	static GameObject Plan_N () {
		GameObject Plan = Kit.Prefab("Plan_N");
		Plan_N Script = Plan.AddComponent<Plan_N>();
		Script.Rate = 3f;
		// Turned half round, so that the UFO's -x, the way Ufo_Move_To_Left goes, is +x.
		Script.Source = Source(Plan, "Source", new Vector3(-Side_X, 0, 0), Quaternion.Euler(0, 180, 0));
		Script.Ufo = Ufo("Ufo_Plan_N", Quaternion.identity);
		return Plan;
	}

	/// <summary>
	/// A UFO firing Enemy_Bullet along its gun's forward axis, which Gun_Rotation turns toward the
	/// rocket once the UFO has its plan's rotation.
	/// </summary>
	static GameObject Ufo (string Name, Quaternion Gun_Rotation) {
		GameObject Made = Kit.Prefab(Name, "Ufo");
		Body(Made, 1.2f, 6);
		Made.AddComponent<Ufo_Move_To_Left>().Speed = Divisor(7f);
		Enemy_Bullet_Down Gun = Made.AddComponent<Enemy_Bullet_Down>();
		// A shot every 3 to 3.5 s: about two on each crossing.
		Gun.Rate = 3f;
		Gun.Bullet = Kit.Find_Prefab("Enemy_Bullet") ?? Enemy_Bullet();
		Gun.Source = Source(Made, "Bullet_Source", Vector3.zero, Gun_Rotation);
		return Made;
	}

	/// <summary>
	/// What a UFO fires when In_Game_Scene has not made it: flies along its forward axis.
	/// </summary>
	static GameObject Enemy_Bullet () {
		GameObject Made = Kit.Prefab("Enemy_Bullet", "Enemy_Bullet");
		Made.AddComponent<Rigidbody>();
		Made.AddComponent<SphereCollider>().radius = 0.3f;
		Made.AddComponent<Fall_Down_Objects>().Speed = 12f;
		Made.AddComponent<Destroy_By_Boundary>();
		return Made;
	}

	// ---------------------------------------------------------------- bubbles and links

	/// <summary>
	/// Rabbits inside bubbles float down; a popped bubble lets its rabbit drop fast at the rocket.
	/// </summary>
	static GameObject Plan_K () {
		GameObject Plan = Kit.Prefab("Plan_K");
		Plan_K Script = Plan.AddComponent<Plan_K>();
		Script.Rate = 0.8f;
		Script.Source = Source(Plan, "Source", new Vector3(0, 0, Top_Z), Quaternion.identity);

		GameObject Bubble_Rabbit = Group("Bubble_Rabbit");
		Bubble_Rabbit_Fall_Down Mover = Bubble_Rabbit.AddComponent<Bubble_Rabbit_Fall_Down>();
		Mover.Speed = 4f;
		Mover.Vector = new Vector3(0, 0, -1);
		GameObject Bubble = Kit.Object("Bubble", "Bubble", Bubble_Rabbit);
		Body(Bubble, 1.6f, 3, false);
		Bubble.AddComponent<Bubble_Hit>();
		// Hidden in its bubble, the rabbit can be hit only once the bubble has burst.
		GameObject Inside = Rabbit_Child(Bubble_Rabbit, "Rabbit", Vector3.zero);
		Inside.AddComponent<Rabbit_Animation>();
		Inside.GetComponent<SphereCollider>().enabled = false;
		Script.Bubble_Rabbit = Bubble_Rabbit;
		return Plan;
	}

	/// <summary>
	/// Many bubbles of random size float down; each shot shrinks one.
	/// </summary>
	static GameObject Plan_L () {
		GameObject Plan = Kit.Prefab("Plan_L");
		Plan_L Script = Plan.AddComponent<Plan_L>();
		Script.Rate = 0.7f;
		Script.Source = Source(Plan, "Source", new Vector3(0, 0, Top_Z), Quaternion.identity);

		GameObject Bubble = Kit.Prefab("Bubble", "Bubble");
		Body(Bubble, 1f, 5);
		Bubble_Fall_Down Mover = Bubble.AddComponent<Bubble_Fall_Down>();
		Mover.Speed = 5f;
		Mover.Vector = new Vector3(0, 0, -1);
		// Random_Scale starts first, so Bubble_Hit keeps the random size it finds.
		Random_Scale Scale = Bubble.AddComponent<Random_Scale>();
		Scale.Min_Scale = 1f;
		Scale.Max_Scale = 2.2f;
		Bubble.AddComponent<Bubble_Hit>();
		Script.Bubble = Bubble;
		return Plan;
	}

	/// <summary>
	/// A rabbit held between two links floats down; shooting the rabbit lets the links fall fast.
	/// </summary>
	static GameObject Plan_M () {
		GameObject Plan = Kit.Prefab("Plan_M");
		Plan_M Script = Plan.AddComponent<Plan_M>();
		Script.Rate = 0.9f;
		Script.Source = Source(Plan, "Source", new Vector3(0, 0, Top_Z), Quaternion.identity);

		GameObject Link_Ball = Group("Link_Ball");
		Link_Rabbit_Fall Mover = Link_Ball.AddComponent<Link_Rabbit_Fall>();
		Mover.Speed = 5f;
		Mover.Vector = new Vector3(0, 0, -1);
		Link(Link_Ball, "Link_Left", -4f);
		Link(Link_Ball, "Link_Right", 4f);
		Rabbit_Child(Link_Ball, "Rabbit", Vector3.zero).AddComponent<Rabbit_Animation>();
		Script.Link_Ball = Link_Ball;
		return Plan;
	}

	static void Link (GameObject Link_Ball, string Name, float X) {
		GameObject Made = Kit.Object(Name, "Link", Link_Ball, new Vector3(X, 0, 0));
		Body(Made, 0.8f, 3);
		Made.AddComponent<Link_Animation>();
	}

	// ---------------------------------------------------------------- umbrellas and rings

	/// <summary>
	/// Rabbits under umbrellas drift down; a shot one leaves its Umbrella (In_Game_Scene's) behind.
	/// </summary>
	static GameObject Plan_O () {
		GameObject Plan = Kit.Prefab("Plan_O");
		Plan.transform.position = new Vector3(0, 0, Top_Z);
		Plan.AddComponent<Rigidbody>();
		Plan_O Script = Plan.AddComponent<Plan_O>();
		Script.Min = 0;
		Script.Max = 2;

		// Shot_Move knows this rabbit by its clone name, Rabbit_Plan_O(Clone).
		GameObject Rabbit_Fall = Rabbit("Rabbit_Plan_O");
		Rabbit_Umbrella_Fall Mover = Rabbit_Fall.AddComponent<Rabbit_Umbrella_Fall>();
		Mover.Speed = 5f;
		Mover.Vector = new Vector3(0, 0, -1);
		Script.Rabbit_Fall = Rabbit_Fall;
		return Plan;
	}

	/// <summary>
	/// Rings of four rabbits spinning round their middle as they fall.
	/// </summary>
	static GameObject Plan_P () {
		GameObject Plan = Kit.Prefab("Plan_P");
		Plan.transform.position = new Vector3(0, 0, Top_Z);
		Plan.AddComponent<Rigidbody>();
		Plan_P Script = Plan.AddComponent<Plan_P>();
		Script.Min = 2;
		Script.Max = 4;

		GameObject Rabbits = Group("Rabbits_Plan_P");
		Rabbit_Fall_Plan_P Mover = Rabbits.AddComponent<Rabbit_Fall_Plan_P>();
		Mover.Speed = 5f;
		Mover.Vector = new Vector3(0, 0, -1);
		GameObject Ring = Kit.Object("Rabbits_Ring", null, Rabbits);
		Rabbit_Rotate_Plan_P Spin = Ring.AddComponent<Rabbit_Rotate_Plan_P>();
		Spin.Speed = 90f;
		Spin.Vector = Vector3.up;
		Vector3[] Places = { new Vector3(3, 0, 0), new Vector3(-3, 0, 0), new Vector3(0, 0, 3), new Vector3(0, 0, -3) };
		foreach (Vector3 Place in Places) {
			Rabbit_Child(Ring, "Rabbit", Place).AddComponent<Rabbits_Animation_Plan_P>();
		}
		Script.Rabbits = Rabbits;
		return Plan;
	}
}
