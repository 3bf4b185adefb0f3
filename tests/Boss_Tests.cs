/*
 * Drives the game from the main menu into In_Game and moves the round counter up to the boss turn.
 * It then checks the boss rounds, the gift round and the sky and music changes through the
 * engine's draw list, tagged scene objects and Game_Controller fields. Boss_Next sets up each Play
 * session. Title, Bar_Width, Boss_Parts and Kind read the state left by the last frame run, so
 * each answer holds only until the next frames run. Aim and Kill_Boss steer and fire through Play
 * commands. The three arrays share one index per boss, which matches a title, a part's tag and
 * what that boss throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Issue 4: the boss rounds, the gift round and the skies of In_Game, driven from the start.
/// </summary>
public class Boss_Tests {

	/// <summary>
	/// Tags of the four bosses' parts. An index here is the boss number that Kind returns and Title
	/// is compared with, so the order must stay the same as in Boss_Titles and Thrown_Tags.
	/// </summary>
	static readonly string[] Boss_Tags = { "Iron_Carrot", "Hat", "Laser_Gun", "Giant_Rabbit" };
	static readonly string[] Boss_Titles = { "Iron_Carrot", "Magical_Hat", "Lasers", "Giant_Rabbit" };
	/// <summary>
	/// What each boss throws, by the same index. The second and fourth bosses both throw
	/// Rabbit_TwoShot, so Count cannot tell those two apart.
	/// </summary>
	static readonly string[] Thrown_Tags = { "Carrot", "Rabbit_TwoShot", "Laser_Shot", "Rabbit_TwoShot" };

	/// <summary>
	/// Looked up again on every read, so it always reaches the controller of the scene loaded now.
	/// </summary>
	static Game_Controller Controller {
		get { return GameObject.Find("Game_Controller").GetComponent<Game_Controller>(); }
	}

	static AudioSource Music {
		get { return GameObject.Find("Music_Player").GetComponent<AudioSource>(); }
	}

	/// <summary>
	/// Taps Play and, once In_Game is laid out, sets the round counter so that the first round
	/// turns to a boss; lives are plenty so that the rocket's deaths do not end the game.
	/// </summary>
	static Play Boss_Next (int Seed = 1, int Level_Counter = 11) {
		Play P = new Play(Seed);
		P.Run("frames 300", "tap 683 295");
		// Steps one frame at a time so the fields below are set on the first frame In_Game exists.
		while (Engine.Level_Name != "In_Game") {
			P.Run("frames 1");
		}
		// The default of 11 is also the value Four_Boss_Cycles restores to bring the next boss.
		// The speed test passes 4 to start further back.
		Controller.Level_Counter = Level_Counter;
		Controller.Lives = 99;
		return P;
	}

	static bool Drawn (string Texture) {
		// True while any draw of the last frame uses that texture name.
		return Engine.Draws.Any(D => D.Texture == Texture);
	}

	/// <summary>
	/// Index of the boss title on the screen (Boss_Titles), or -1.
	/// </summary>
	static int Title () {
		// Titles are tried in Boss_Titles order, so if two were drawn at once only the lower index
		// would be returned.
		return Array.FindIndex(Boss_Titles, Drawn);
	}

	static float Bar_Width () {
		// The health bar is the Full_Tex draw whose left edge is at x 483. With none drawn the
		// width is 0, and if several share that edge only the first is read.
		return Engine.Draws.Where(D => D.Texture == "Full_Tex" && D.Rect.x == 483).Select(D => D.Rect.width).DefaultIfEmpty(0).First();
	}

	static List<GameObject> Boss_Parts () {
		// Keeps only parts above zero health, so a part shot down but not yet removed drops out.
		// Every object with a boss tag must carry Enemy_Health, or the lookup throws.
		return Boss_Tags.SelectMany(GameObject.FindGameObjectsWithTag).Where(G => G.GetComponent<Enemy_Health>().Health > 0).ToList();
	}

	static int Kind (GameObject Part) {
		// -1 for any tag that is not a boss part.
		return Array.IndexOf(Boss_Tags, Part.tag);
	}

	static int Count (params string[] Tags) {
		return Tags.Sum(T => GameObject.FindGameObjectsWithTag(T).Length);
	}

	/// <summary>
	/// Tilts the rocket toward the first boss part and holds fire.
	/// </summary>
	static void Aim (Play P) {
		GameObject Player = GameObject.FindGameObjectWithTag("Player");
		List<GameObject> Parts = Boss_Parts();
		// The tilt is 0.3 per unit of x gap, clamped to [-1, 1]. A part 2 units to the right gives
		// 0.6, and 5 units gives 1. With no rocket, for example while it respawns, or no live
		// part, the tilt is 0.
		float Tilt = Player && Parts.Count > 0 ? Mathf.Clamp((Parts[0].transform.position.x - Player.transform.position.x) * 0.3f, -1, 1) : 0;
		P.Run("tilt " + Tilt, "fire on");
	}

	/// <summary>
	/// Brings each boss part down to one hit point and shoots it until Giant_Die comes.
	/// </summary>
	static void Kill_Boss (Play P) {
		// Runs for up to 6000 frames until Giant_Die appears. Health is reset to 1 each time
		// because new parts may appear and shots may not land, and the aim is redone because the
		// parts move.
		P.Until(() => GameObject.Find("Giant_Die(Clone)"), 6000, () => {
			foreach (GameObject Part in Boss_Parts()) {
				Part.GetComponent<Enemy_Health>().Health = 1;
			}
			Aim(P);
		});
		// Leaves no input held for the steps that follow.
		P.Run("fire off", "tilt 0");
	}

	[Fact]
	public void Boss_Comes_After_Twelve_Rounds_Attacks_Fills_Its_Bar_And_Dies () {
		using (Play P = Boss_Next()) {
			P.Until(() => Title() >= 0);
			int Boss = Title();
			// Before the boss, a stage track is playing.
			Assert.Matches("^Music_[1-4]$", Music.clip.name);
			P.Until(() => Music.volume == 0);
			// The stage track must fade to silence first; the boss theme then plays at full
			// volume.
			P.Until(() => Music.clip.name == "Music_Giant" && Music.isPlaying && Music.volume == 1);
			P.Until(() => Boss_Parts().Count > 0);
			// Every part on the field belongs to the boss whose title was shown.
			Assert.All(Boss_Parts(), Part => Assert.Equal(Boss, Kind(Part)));
			Vector3 Was = Boss_Parts()[0].transform.position;
			P.Until(() => Count(Thrown_Tags[Boss]) > 0, 1200);
			// The boss has moved by the time its first throw appears, within 1200 frames.
			Assert.NotEqual(Was, Boss_Parts()[0].transform.position);

			Assert.Equal(200, Bar_Width());
			// The bar starts at width 200 and growing past 210 shows that hits are being counted.
			P.Until(() => Bar_Width() > 210, 3000, () => Aim(P));
			Kill_Boss(P);
			Assert.True(GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera_Shake>().enabled);
			Assert.True(Count("Golden_Coin", "Silver_Coin", "Bronze_Coin") >= 13);
		}
	}

	[Fact]
	public void After_The_Boss_The_Sky_Blurs_Gifts_Fall_And_The_Next_Level_Starts () {
		using (Play P = Boss_Next()) {
			P.Until(() => Boss_Parts().Count > 0);
			Kill_Boss(P);
			P.Until(() => !Music.isPlaying, 10);
			// The blurred sky appears first and the normal sky is then removed.
			P.Until(() => GameObject.Find("Sky_Blur(Clone)"));
			P.Until(() => !GameObject.Find("Sky(Clone)"));
			P.Until(() => Music.clip.name == "Music_Gift" && Music.isPlaying);
			P.Until(() => Drawn("Gift"));
			Assert.Equal("", GameObject.Find("Gui_Level_And_Section").GetComponent<GUIText>().text);

			HashSet<GameObject> Gifts = new HashSet<GameObject>();
			bool Shot = false;
			P.Run("fire on");
			P.Until(() => GameObject.Find("Gift_Plan(Clone)"));
			// The gifts seen across the whole round go into a set, so a gift present in many
			// frames counts once. Shot turns true when any Gift_Explosion exists.
			P.Until(() => !GameObject.Find("Gift_Plan(Clone)"), 6000, () => {
				Gifts.UnionWith(GameObject.FindGameObjectsWithTag("Gift"));
				Shot |= GameObject.Find("Gift_Explosion(Clone)");
			});
			Assert.InRange(Gifts.Count, 120, 129);
			Assert.True(Shot);
			Assert.True(GameObject.Find("Sky(Clone)"));
			Assert.NotEqual(1, Controller.Temp_Sky_Number);

			// A seven-character name starting with Music_ means a numbered stage track rather than
			// Music_Gift or Music_Giant.
			P.Until(() => Music.isPlaying && Music.clip.name.StartsWith("Music_") && Music.clip.name.Length == 7);
			P.Until(() => Drawn("Ribbo_Attack") || Drawn("Ribbos") || Drawn("Troublous_Rabbits") || Drawn("Asteroid") || Drawn("Bubbles"));
			Assert.Equal("2 - 1", GameObject.Find("Gui_Level_And_Section").GetComponent<GUIText>().text);
			// After the boss level the speed factor is 1 / 1.1, about 0.9091.
			Assert.Equal(1 / 1.1f, Controller.Game_Speed_Factor, 4);
		}
	}

	[Fact]
	public void Four_Boss_Cycles_Bring_Each_Boss_Once_Then_Make_A_Giant_Killer () {
		using (Play P = Boss_Next(7)) {
			List<int> Bosses = new List<int>();
			for (int Cycle = 0; Cycle < 4; Cycle++) {
				P.Until(() => Boss_Parts().Count > 0, 9000);
				Bosses.Add(Kind(Boss_Parts()[0]));
				Kill_Boss(P);
				P.Until(() => GameObject.Find("Gift_Plan(Clone)"), 1200);
				// One more frame lets the Gift_Plan run its start before it is read.
				P.Run("frames 1");
				Assert.Equal(Cycle == 3, Controller.Is_Giant_Killer);
				// A quantity of 3 shortens the gift round, and 11 brings the next level's boss
				// sooner.
				GameObject.Find("Gift_Plan(Clone)").GetComponent<Gift_Plan>().Quantity = 3;
				Controller.Level_Counter = 11;
				// Cycle 0 waits for level 2, cycle 3 for level 5.
				P.Until(() => Controller.Levels_Number == Cycle + 2);
			}
			// Sorting the four picks and getting 0, 1, 2, 3 means each boss came exactly once.
			Assert.Equal(new[] { 0, 1, 2, 3 }, Bosses.OrderBy(B => B));
		}
	}

	[Fact]
	public void Boss_Choice_Is_Never_One_Of_The_Last_Three () {
		using (Play P = Boss_Next(3)) {
			List<int> Picks = new List<int>();
			for (int i = 0; i < 12; i++) {
				// A boss given up before it comes is still in the history; the next frame picks again.
				P.Until(() => Title() >= 0 && (Picks.Count == 0 || Title() != Picks.Last()), 60);
				Picks.Add(Title());
				// Forces the round to end so that another boss is picked.
				Controller.End_Plan = true;
			}
			for (int i = 3; i < Picks.Count; i++) {
				// Every window of four picks in a row must hold four different bosses, so no pick
				// repeats any of the three before it. For example, i = 3 checks picks 0 to 3.
				Assert.Equal(4, Picks.Skip(i - 3).Take(4).Distinct().Count());
			}
		}
	}

	[Fact]
	public void Health_Bars_Show_What_The_Boss_Has_Left () {
		for (int Boss = 0; Boss < 4; Boss++) {
			using (Play P = Boss_Next()) {
				GameObject Plan = new[] { Controller.Plan_1_Giant, Controller.Plan_2_Giant, Controller.Plan_3_Giant, Controller.Plan_4_Giant }[Boss];
				// Every giant slot holds the same plan, so whichever slot is chosen, this boss
				// comes.
				Controller.Plan_1_Giant = Controller.Plan_2_Giant = Controller.Plan_3_Giant = Controller.Plan_4_Giant = Plan;
				P.Until(() => Boss_Parts().Count > 0);
				P.Run("frames 2");
				Assert.Equal(200, Bar_Width());
				int[] Health = { 10, 20, 30 };
				List<GameObject> Parts = Boss_Parts();
				// The lasers have three parts and take all three values. The other bosses take
				// only as many values as they have parts.
				for (int i = 0; i < Parts.Count; i++) {
					Parts[i].GetComponent<Enemy_Health>().Health = Health[i];
				}
				P.Run("frames 2");
				// The bar is 1 - 0.005 per hit point (of the three guns together for the lasers).
				Assert.Equal(400 * (1 - 0.005f * Health.Take(Parts.Count).Sum()), Bar_Width(), 2);
				// Boss 2 is the lasers. Giant_Die comes only when all three guns are at 0, and the
				// giant's plan is gone by then.
				if (Boss == 2) {
					Parts[0].GetComponent<Enemy_Health>().Health = 0;
					Parts[1].GetComponent<Enemy_Health>().Health = 0;
					P.Run("frames 2");
					Assert.False(GameObject.Find("Giant_Die(Clone)"));
					Parts[2].GetComponent<Enemy_Health>().Health = 0;
					P.Run("frames 2");
					Assert.True(GameObject.Find("Giant_Die(Clone)"));
					Assert.False(GameObject.Find("Giant_Plan_C(Clone)"));
				}
			}
		}
	}

	[Fact]
	public void Giant_Killer_Needs_Four_Bosses_And_Comes_Back_Every_Gift_Round () {
		using (Play P = Boss_Next(5)) {
			// Forces a boss round each time and waits up to 120 frames for a different title, so
			// each pass counts one more boss in the history.
			Action<int> Pick_Bosses = (int Number) => {
				for (int i = 0; i < Number; i++) {
					int Last = Title();
					Controller.Go_To_Giant_Plan = true;
					Controller.End_Plan = true;
					P.Until(() => Title() >= 0 && Title() != Last, 120);
				}
			};
			Action Gift_Round = () => {
				Controller.Go_To_Giant_Plan = false;
				Controller.Go_To_Gift_Plan = true;
				Controller.End_Plan = true;
				// The number of Gift_Plan objects before the forced round, so a new one can be
				// told apart from an old one.
				int Before = GameObject.FindObjectsOfType(typeof(Gift_Plan)).Length;
				P.Until(() => GameObject.FindObjectsOfType(typeof(Gift_Plan)).Length > Before, 300);
				Controller.Go_To_Gift_Plan = false;
			};
			Pick_Bosses(3);
			Gift_Round();
			Assert.False(Controller.Is_Giant_Killer);
			Pick_Bosses(1);
			Gift_Round();
			Assert.True(Controller.Is_Giant_Killer);
			// Cleared here to show that the next gift round sets it again.
			Controller.Is_Giant_Killer = false;
			Gift_Round();
			Assert.True(Controller.Is_Giant_Killer);
		}
	}

	[Fact]
	public void Speed_Factor_Grows_At_Rounds_Five_And_Ten_And_Falls_Back_Once_After_The_Gifts () {
		using (Play P = Boss_Next(2, 4)) {
			// Going from 4 to 6 passes round five, and the factor becomes 1.1.
			P.Until(() => Controller.Level_Counter == 6);
			Assert.Equal(1.1f, Controller.Game_Speed_Factor, 4);
			Controller.Level_Counter = 9;
			P.Until(() => Controller.Level_Counter == 11, 9000);
			// Passing round ten gives 1.21, which is 1.1 × 1.1.
			Assert.Equal(1.21f, Controller.Game_Speed_Factor, 4);
			P.Until(() => Boss_Parts().Count > 0, 9000);
			Kill_Boss(P);
			P.Until(() => GameObject.Find("Gift_Plan(Clone)"), 1200);
			P.Run("frames 1");
			Gift_Plan Gifts = GameObject.Find("Gift_Plan(Clone)").GetComponent<Gift_Plan>();
			Assert.Equal(1.21f, Gifts.Plan_Speed_Factor, 4);
			// The gift rate is 0.15 divided by the speed factor: 0.15 / 1.21 ≈ 0.124.
			Assert.Equal(0.15f / 1.21f, Gifts.Rate, 4);
			Gifts.Quantity = 2;
			P.Until(() => Controller.Levels_Number == 2);
			// After the gifts the factor is divided by 1.1 only once: 1.21 / 1.1 = 1.1.
			Assert.Equal(1.1f, Controller.Game_Speed_Factor, 4);
		}
	}
}
