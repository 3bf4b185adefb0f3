/*
 * Tests the In_Game waves without the menu: In_Game() loads the level with seed 3 and holds back
 * the controller's own plan picking, then each test clones Plan prefabs from the controller's
 * fields with Start_Plan and steps frames through Play. Live objects are found with
 * FindObjectsOfType, and enemies are watched through their mover scripts. All state is the one
 * static engine world, so In_Game() must come first. Start_Plan clears End_Plan before each clone,
 * so a loop that waits on End_Plan sees only that plan's end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The waves of In_Game: the sixteen plans of the live scene's Game_Controller, their enemies and
/// how each plan comes to its end.
/// </summary>
public class Plan_Tests {

	/// <summary>
	/// Depth that approach is measured against: a mover's z minus this is negative once it has
	/// passed this depth.
	/// </summary>
	const float Rocket_Z = -11.53f;

	/// <summary>
	/// Looked up again on every use, so it always finds the controller of the scene now loaded.
	/// </summary>
	static Game_Controller Controller => GameObject.FindGameObjectWithTag("GameController").GetComponent<Game_Controller>();

	/// <summary>
	/// In_Game loaded from the start, the controller kept from picking plans itself and the rocket
	/// given lives enough for any wave.
	/// </summary>
	static Play In_Game () {
		Play P = new Play(3);
		P.Run("frames 1");
		// Loads In_Game straight away instead of tapping through Main_Menu.
		Application.LoadLevel("In_Game");
		P.Run("frames 1");
		Assert.Equal("In_Game", Engine.Level_Name);
		Controller.End_Plan = false;
		Controller.Lives = 1000;
		// 150 frames is 2.5 seconds at the 60 frames a second the loops below count with.
		P.Run("frames 150");
		return P;
	}

	static GameObject Start_Plan (Play P, GameObject Plan) {
		// Cleared so that a true left over from an earlier plan does not end the caller's wait at
		// once.
		Controller.End_Plan = false;
		// Instantiate copies the whole hierarchy and names the root Plan.name + "(Clone)", the
		// name the plan tests later look up.
		GameObject Clone = (GameObject)UnityEngine.Object.Instantiate(Plan);
		P.Run("frames 2");
		return Clone;
	}

	static T[] Live<T> () where T : Component {
		// The cast holds because FindObjectsOfType builds its result with
		// Array.CreateInstance(type), so the array's runtime type is T[] and not Object[].
		return (T[])UnityEngine.Object.FindObjectsOfType(typeof(T));
	}

	/// <summary>
	/// Waits for the first enemy with script T that has started (run at least one frame).
	/// </summary>
	static T First<T> (Play P) where T : Component {
		// Polls for up to 600 frames; if nothing appears, the NotEmpty check below fails the test.
		for (int i = 0; i < 600 && Live<T>().Length == 0; i++) {
			P.Run("frames 1");
		}
		P.Run("frames 2");
		Assert.NotEmpty(Live<T>());
		// Returns whichever match comes first in the engine's live-object order.
		return Live<T>()[0];
	}

	/// <summary>
	/// A shot of the rocket's first kind, made right where Target is.
	/// </summary>
	static void Shoot (GameObject Target) {
		GameObject Shot = GameObject.FindGameObjectWithTag("Player").GetComponent<Player_Control>().Shot_1_1;
		// Passing a position places the clone's root at the target's world position, so the shot
		// starts inside the target.
		UnityEngine.Object.Instantiate(Shot, Target.transform.position, Quaternion.Euler(0, -90, 0));
	}

	/// <summary>
	/// Indexed by plan number minus one: Movers[0] is the mover of Plan_1. The same type appears
	/// more than once because several plans share a mover.
	/// </summary>
	static readonly Type[] Movers = {
		typeof(Rotate_Around), typeof(Rabbit_Move_Toward), typeof(Move_And_Rotate), typeof(Three_Ring_Move_And_Rotate),
		typeof(Move_Diagonal), typeof(Move_Diagonal), typeof(Rock_Move_Diagonal), typeof(Rock_Move_Diagonal),
		typeof(Rock_Move_Diagonal), typeof(Ufo_Move_To_Left), typeof(Bubble_Rabbit_Fall_Down), typeof(Bubble_Fall_Down),
		typeof(Link_Rabbit_Fall), typeof(Ufo_Move_To_Left), typeof(Rabbit_Umbrella_Fall), typeof(Rabbit_Fall_Plan_P)
	};

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void Every_Plan_Sends_Its_Enemies_At_The_Rocket_And_Ends (bool Fire) {
		using (Play P = In_Game()) {
			P.Run(Fire ? "fire on" : "fire off");
			int Sweep = 0;
			for (int i = 1; i <= 16; i++) {
				// Reads the public fields Plan_1 to Plan_16 by reflection. For i = 3 the next line
				// expects 'A' + 2, which is "Plan_C".
				GameObject Plan = (GameObject)typeof(Game_Controller).GetField("Plan_" + i).GetValue(Controller);
				Assert.Equal("Plan_" + (char)('A' + i - 1), Plan.name);
				double Score = Controller.Score;
				Start_Plan(P, Plan);
				int Most = 0;
				float Nearest = float.MaxValue;
				// At most 45 * 60 = 2700 frames per plan, or until the plan sets End_Plan.
				for (int Frame = 0; Frame < 45 * 60 && !Controller.End_Plan; Frame++) {
					// A firing rocket sweeps the field, tilted one way then the other.
					if (Fire && Sweep++ % 240 == 0) {
						P.Run(Sweep % 480 == 1 ? "tilt 0.2" : "tilt -0.2");
					}
					P.Run("frames 1");
					// Keeps the highest enemy count the controller reported during this plan.
					Most = Math.Max(Most, Controller.Count);
					foreach (var Mover in UnityEngine.Object.FindObjectsOfType(Movers[i - 1])) {
						Nearest = Math.Min(Nearest, ((Component)Mover).transform.position.z - Rocket_Z);
					}
				}
				Assert.True(Controller.End_Plan, Plan.name + " ended");
				Assert.False(GameObject.Find(Plan.name + "(Clone)"), Plan.name + " gone");
				Assert.True(Most >= 4, Plan.name + " enemies counted: " + Most);
				foreach (string Tag in new[] { "Rabbit_TwoShot", "Rock", "Ufo", "Bubble", "Link", "Umbrella" }) {
					Assert.Empty(GameObject.FindGameObjectsWithTag(Tag));
				}
				// UFOs pass above the rocket (their bullets come down); the rest come at it, unless a
				// firing rocket shoots them all first.
				if (Fire) {
					Assert.True(Controller.Score > Score, Plan.name + " shot at");
				} else {
					// UFOs only need to come within 20 of Rocket_Z. Every other mover must cross
					// it, which makes Nearest negative.
					Assert.True(Nearest < (Movers[i - 1] == typeof(Ufo_Move_To_Left) ? 20f : 0f), Plan.name + " came " + Nearest);
				}
			}
			// After all sixteen plans the controller's count must be back to zero.
			Assert.Equal(0, Controller.Count);
			Assert.DoesNotContain(P.Output, Line => Line.StartsWith("error"));
		}
	}

	[Fact]
	public void The_Next_Plan_Starts_When_One_Ends () {
		using (Play P = In_Game()) {
			P.Run("fire on");
			// Setting End_Plan to true hands plan picking back to the controller.
			Controller.End_Plan = true;
			List<string> Started = new List<string>();
			// Runs up to 150 * 60 = 9000 frames, stopping once four plans have started.
			for (int Frame = 0; Frame < 150 * 60 && Started.Count < 4; Frame++) {
				P.Run("frames 1");
				GameObject[] Plans = Enumerable.Range(0, 16).Select(i => GameObject.Find("Plan_" + (char)('A' + i) + "(Clone)")).Where(G => G).ToArray();
				Assert.True(Plans.Length <= 1);
				// A start is counted only when the clone's name changes, so the same plan picked
				// twice in a row counts once.
				if (Plans.Length == 1 && (Started.Count == 0 || Started.Last() != Plans[0].name)) {
					Started.Add(Plans[0].name);
				}
			}
			Assert.Equal(4, Started.Count);
			Assert.Equal(4, Controller.Section_Number);
		}
	}

	[Fact]
	public void Killing_A_Carrier_Frees_What_It_Carries () {
		using (Play P = In_Game()) {
			// A bubble hides its rabbit from shots; bursting it drops the rabbit, which can then
			// be hit.
			Start_Plan(P, Controller.Plan_11);
			Bubble_Rabbit_Fall_Down Bubble_Rabbit = First<Bubble_Rabbit_Fall_Down>(P);
			GameObject Bubble = Bubble_Rabbit.GetComponentInChildren<Bubble_Hit>().gameObject;
			SphereCollider Rabbit = Bubble_Rabbit.GetComponentInChildren<Rabbit_Animation>().GetComponent<SphereCollider>();
			Assert.False(Rabbit.enabled);
			// With Health at 1, the single shot from Shoot is enough to kill.
			Bubble.GetComponent<Enemy_Health>().Health = 1;
			Shoot(Bubble);
			P.Run("frames 3");
			Assert.False(Bubble);
			Assert.True(Rabbit.enabled);
			// Once the bubble is gone, the rabbit falls at Speed_Of_Rabbits.
			Assert.Equal(Bubble_Rabbit.Speed_Of_Rabbits, Bubble_Rabbit.Speed);

			// Shooting the rabbit between two links lets the links fall ahead of their ball.
			Start_Plan(P, Controller.Plan_13);
			Link_Rabbit_Fall Link_Ball = First<Link_Rabbit_Fall>(P);
			Link_Animation Link = Link_Ball.GetComponentInChildren<Link_Animation>();
			GameObject Held = Link_Ball.GetComponentInChildren<Rabbit_Animation>().gameObject;
			Assert.Equal("Rabbit_TwoShot", Held.tag);
			Held.GetComponent<Enemy_Health>().Health = 1;
			Shoot(Held);
			P.Run("frames 3");
			Assert.True(Link_Ball.Fall_Link);
			float Before = Link.transform.localPosition.z;
			P.Run("frames 30");
			// The link must fall more than 2 units in local z within 30 frames.
			Assert.True(Link.transform.localPosition.z < Before - 2f);

			// A shot umbrella rabbit leaves its umbrella, one more enemy that Plan_O waits for.
			Start_Plan(P, Controller.Plan_15);
			GameObject Umbrella_Rabbit = First<Rabbit_Umbrella_Fall>(P).gameObject;
			Assert.Equal("Rabbit_Plan_O(Clone)", Umbrella_Rabbit.name);
			Umbrella_Rabbit.GetComponent<Enemy_Health>().Health = 1;
			Shoot(Umbrella_Rabbit);
			P.Run("frames 3");
			GameObject Umbrella = GameObject.Find("Umbrella(Clone)");
			Assert.True(Umbrella);
			Assert.Equal("Umbrella", Umbrella.tag);
			// It drifts on toward the rocket and out, so that Plan_O can end.
			float Z = Umbrella.transform.position.z;
			// Checks every 60 frames, at most 30 times, that z never rises, and stops once the
			// umbrella is destroyed.
			for (int i = 0; i < 30 && Umbrella; i++) {
				Assert.True(Umbrella.transform.position.z <= Z);
				Z = Umbrella.transform.position.z;
				P.Run("frames 60");
			}
			Assert.False(Umbrella);
			// Z holds the last depth seen, which must be past Rocket_Z.
			Assert.True(Z < Rocket_Z);
		}
	}

	[Fact]
	public void Size_Sets_Health_And_A_Hit_Shrinks_A_Bubble () {
		using (Play P = In_Game()) {
			Start_Plan(P, Controller.Plan_7);
			// Runs Plan_7 and Plan_12 together so that rocks and bubbles are both live at once.
			Start_Plan(P, Controller.Plan_12);
			P.Run("frames 300");
			Enemy_Health[] Enemies = Live<Enemy_Health>().Where(E => E.tag == "Rock" || E.tag == "Bubble").ToArray();
			Assert.Contains(Enemies, E => E.tag == "Rock");
			Assert.Contains(Enemies, E => E.tag == "Bubble");
			foreach (Enemy_Health Enemy in Enemies) {
				// Random_Scale: the third of Min..Max the size falls in picks the hit points.
				bool Rock = Enemy.tag == "Rock";
				float Size = Enemy.transform.localScale.x, Third = Rock ? 0.5f : 0.4f;
				int[] Health = Rock ? new[] { 2, 3, 5 } : new[] { 5, 7, 10 };
				// For a rock (Third 0.5), size 1.4 ≤ 1.5 gives 2, size 1.8 < 2.0 gives 3 and size
				// 2.2 gives 5. For a bubble (Third 0.4), size 1.3 ≤ 1.4 gives 5.
				int Expected = Size <= 1f + Third ? Health[0] : Size < 1f + 2 * Third ? Health[1] : Health[2];
				Assert.Equal(Expected, Enemy.Health);
			}
			Assert.Contains(Enemies, E => E.transform.localScale.x > 1.5f);

			// Picks the live bubble with the greatest z.
			Bubble_Hit Bubble = Live<Bubble_Hit>().OrderByDescending(B => B.transform.position.z).First();
			// One made in the last frame starts (takes its size) in the next.
			P.Run("frames 1");
			float Scale = Bubble.transform.localScale.x;
			int Hits = Bubble.GetComponent<Enemy_Health>().Health;
			Shoot(Bubble.gameObject);
			P.Run("frames 40");
			Assert.Equal(Hits - 1, Bubble.GetComponent<Enemy_Health>().Health);
			// One hit must divide the scale by 1.1, checked to three decimals.
			Assert.Equal(Scale / 1.1f, Bubble.transform.localScale.x, 3);
		}
	}

	[Fact]
	public void Ufos_And_Rabbits_Throw_At_The_Rocket () {
		using (Play P = In_Game()) {
			Start_Plan(P, Controller.Plan_10);
			Start_Plan(P, Controller.Plan_2);
			int Bullets = 0, Carrots = 0;
			for (int Frame = 0; Frame < 20 * 60; Frame++) {
				P.Run("frames 1");
				foreach (Fall_Down_Objects Thrown in Live<Fall_Down_Objects>()) {
					Rigidbody Body = Thrown.GetComponent<Rigidbody>();
					// Objects at rest are skipped; only thrown objects are counted.
					if (Body.velocity == Vector3.zero) {
						continue;
					}
					if (Thrown.tag == "Enemy_Bullet" && Thrown.name == "Enemy_Bullet(Clone)") {
						Bullets++;
						// Bullets must travel straight along -z faster than 5, with no sideways
						// drift.
						Assert.True(Body.velocity.z < -5f && Math.Abs(Body.velocity.x) < 0.01f);
						Assert.True(Math.Abs(Body.position.x) < 22f);
					} else if (Thrown.tag == "Carrot") {
						Carrots++;
						Assert.True(Body.velocity.z < 0f);
					}
				}
			}
			Assert.True(Bullets > 0);
			Assert.True(Carrots > 0);
		}
	}

	[Fact]
	public void Rocks_And_Bubbles_Come_Apart_From_The_Last_One_Made () {
		using (Play P = In_Game()) {
			foreach (var (Plan, Mover, Gap) in new[] { (Controller.Plan_9, typeof(Rock_Move_Diagonal), 3f), (Controller.Plan_12, typeof(Bubble_Fall_Down), 4f) }) {
				GameObject Clone = Start_Plan(P, Plan);
				List<float> Xs = new List<float>();
				HashSet<UnityEngine.Object> Seen = new HashSet<UnityEngine.Object>();
				// Stops when the plan clone is destroyed, or after 5400 frames.
				for (int Frame = 0; Frame < 90 * 60 && Clone; Frame++) {
					P.Run("frames 1");
					// Seen.Add is true only the first time an object is seen, so each made object
					// is recorded once, at its first x.
					foreach (UnityEngine.Object Made in UnityEngine.Object.FindObjectsOfType(Mover).Where(Seen.Add)) {
						Xs.Add(((Component)Made).transform.position.x);
					}
				}
				Assert.True(Xs.Count >= 30, Plan.name + " made " + Xs.Count);
				for (int i = 1; i < Xs.Count; i++) {
					// Each pair of objects made in a row must be more than Gap apart in x, for
					// example more than 3 for rocks.
					Assert.True(Math.Abs(Xs[i] - Xs[i - 1]) > Gap, Plan.name + ": " + Xs[i - 1] + " then " + Xs[i]);
				}
			}
		}
	}

	[Fact]
	public void Movers_Turn_By_Their_Angle_Whatever_The_Frame_Time () {
		using (Play P = In_Game()) {
			// Their plans' clones scale the movers' speeds.
			Start_Plan(P, Controller.Plan_1);
			Start_Plan(P, Controller.Plan_3);
			Start_Plan(P, Controller.Plan_4);
			// A tiny time scale makes this one frame's delta very small, so a turn scaled by frame
			// time would come out far short of 30 degrees.
			Time.timeScale = 0.01f;
			GameObject[] Bodies = new[] { typeof(Rotate_Around), typeof(Move_And_Rotate), typeof(Three_Ring_Move_And_Rotate), typeof(Move_Diagonal), typeof(Rock_Move_Diagonal) }.Select(Type => {
				GameObject Made = new GameObject(Type.Name);
				Made.AddComponent<Rigidbody>();
				// Each hand-built mover gets a Rigidbody and a child holding an Animation.
				new GameObject("Body").AddComponent<Animation>().transform.parent = Made.transform;
				Component Mover = Made.AddComponent(Type);
				Type.GetField("Angle").SetValue(Mover, 30f);
				Type.GetField("Speed").SetValue(Mover, 1f);
				return Made;
			}).ToArray();
			P.Run("frames 1");
			// Restored so that later frames in this test run at normal speed.
			Time.timeScale = 1f;
			foreach (GameObject Made in Bodies) {
				// Every mover must have turned its up axis by the full -30 degrees about z, within
				// 0.01.
				Assert.True((Quaternion.Euler(0, 0, -30) * Vector3.up - Made.transform.up).magnitude < 0.01f, Made.name);
			}
		}
	}
}
