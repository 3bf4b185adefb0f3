using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Game over from the start: the fade to Check_Profile_GameOver, the records it saves in
/// Information.RBO and shows, the way back to Main_Menu, and the rules by which records are earned.
/// </summary>
public class Game_Over_Tests {

	static readonly string[] Medals = { "10Min", "15Min", "20Min", "100K", "250K", "500K", "Giant_Killer" };
	static readonly string[] Marks = { "HighScore_Mark", "10Min_Mark", "15Min_Mark", "20Min_Mark", "100K_Mark", "250K_Mark", "500K_Mark", "GiantKiller_Mark" };

	static void Tap (Play P, string Name) {
		Gui_Texture_Pos_Scale Gui = GameObject.Find(Name).GetComponent<Gui_Texture_Pos_Scale>();
		P.Run("tap " + (Gui.Pos.x + Gui.Size.x / 2) + " " + (Gui.Pos.y + Gui.Size.y / 2));
	}

	static Player_On_Collision Rocket () {
		GameObject Player = GameObject.FindGameObjectWithTag("Player");
		return Player ? Player.GetComponentInChildren<Player_On_Collision>() : null;
	}

	/// <summary>
	/// From Main_Menu: taps Play and waits in In_Game until the rocket has flown in and its shield is off.
	/// </summary>
	static Game_Controller Start_Game (Play P) {
		P.Until(() => Engine.Level_Name == "Main_Menu", 600);
		P.Run("frames 5");
		Tap(P, "Gui_Button_Play");
		P.Until(() => Engine.Level_Name == "In_Game", 1200);
		P.Until(() => Rocket() && Rocket().Can_Hit && Rocket().GetComponent<CapsuleCollider>().enabled, 600);
		return GameObject.FindGameObjectWithTag("GameController").GetComponent<Game_Controller>();
	}

	/// <summary>
	/// Plays on for the given seconds of game time, then loses the last life as the rocket's
	/// collision does and waits a few frames into Check_Profile_GameOver.
	/// </summary>
	static void End_Game (Play P, double Score, bool Giant_Killer = false, float Seconds = 0) {
		Game_Controller Controller = Start_Game(P);
		Controller.Lives = 1000000;
		P.Run("frames " + Math.Max(0, (int)Math.Ceiling((Seconds - Time.timeSinceLevelLoad) * 60)));
		Controller.Score = Score;
		Controller.Is_Giant_Killer = Giant_Killer;
		Controller.Lives = 1;
		Controller.Check_Lives();
		P.Until(() => Engine.Level_Name == "Check_Profile_GameOver", 600);
		P.Run("frames 3");
	}

	static string[] Records (Play P) {
		return P.File_Text("Information.RBO").Split('\n').Select(Line => Line.Trim()).Where(Line => Line != "").ToArray();
	}

	static string Medal_Shown (string Name) {
		return GameObject.Find(Name).GetComponent<Gui_Texture_Pos_Scale>().Tex.name;
	}

	/// <summary>
	/// The marks drawn on the screen of the last frame.
	/// </summary>
	static string[] Marks_Shown (Play P) {
		List<string> Screen = P.Screen();
		return Marks.Where(Mark => Screen.Any(Line => Line.StartsWith("draw " + Mark + " "))).ToArray();
	}

	static bool Sound_Played () {
		return GameObject.Find("New_Collect_Sound").GetComponent<AudioSource>().isPlaying;
	}

	[Fact]
	public void Last_Life_Lost_Fades_Out_And_Shows_The_Records () {
		using (var P = new Play()) {
			Game_Controller Controller = Start_Game(P);
			Controller.Score = 1234;
			Controller.Is_Giant_Killer = true;
			Controller.Lives = 1;
			// The first rabbit that comes down is put in the rocket's way.
			P.Until(() => GameObject.FindGameObjectWithTag("Rabbit_TwoShot"), 1200);
			P.Until(() => {
				GameObject Rabbit = GameObject.FindGameObjectWithTag("Rabbit_TwoShot");
				if (Rabbit && Rocket()) {
					Rabbit.transform.position = Rocket().transform.position;
				}
				return Controller.Lives == 0;
			}, 120);
			P.Run("frames 1");
			List<string> Screen = P.Screen();
			Assert.DoesNotContain(Screen, Line => Line.StartsWith("draw Gui_Button_Pause ") || Line.StartsWith("draw Gui_Button_Bomb "));

			AudioSource Music = GameObject.Find("Music_Player").GetComponent<AudioSource>();
			float Fade = 0, Volume = 1;
			bool No_Lives_Played = false;
			P.Until(() => {
				if (Engine.Level_Name != "In_Game") {
					return true;
				}
				GameObject No_Lives = GameObject.Find("No_Lives_Sound(Clone)");
				No_Lives_Played |= No_Lives && No_Lives.GetComponent<AudioSource>().isPlaying;
				Fade = Engine.Draws.Where(Draw => Draw.Texture == "Gui_Fade_Game_Over").Select(Draw => Draw.Alpha).DefaultIfEmpty(0).Max();
				Volume = Music.volume;
				return false;
			}, 600);
			Assert.True(No_Lives_Played);
			Assert.Equal("Check_Profile_GameOver", Engine.Level_Name);
			Assert.True(Fade >= 1, "fade " + Fade);
			Assert.True(Volume <= 0.01f, "music " + Volume);

			int From = P.Output.Count;
			P.Run("frames 30");
			Screen = P.Screen();
			Assert.Contains("text Gui_Score_Profile 1234", Screen);
			Assert.Contains("text Gui_HighScore 1234", Screen);
			Assert.Equal(new[] { "HighScore_Mark", "GiantKiller_Mark" }, Marks_Shown(P));
			Assert.Equal("Normal_Tex", Medal_Shown("Giant_Killer"));
			Assert.All(Medals.Take(6), Medal => Assert.Equal("Shadow_Tex", Medal_Shown(Medal)));
			// Played once: started when the scene came and not started again since.
			Assert.True(Sound_Played());
			Assert.True(GameObject.Find("New_Collect_Sound").GetComponent<AudioSource>().time > 0.4f);
			Assert.DoesNotContain(P.Output.Skip(From), Line => Line.StartsWith("error"));
		}
	}

	[Fact]
	public void Records_Are_Kept_And_Shown_On_The_Profile_Page () {
		using (var P = new Play()) {
			End_Game(P, 150000);
			Assert.Equal(new[] { "150000", "False", "False", "False", "True", "False", "False", "False" }, Records(P));
			Tap(P, "Gui_Button_Back_To_Menu");

			End_Game(P, 500);
			Assert.Equal("150000", Records(P)[0]);
			Assert.Contains("text Gui_Score_Profile 500", P.Screen());
			Assert.Contains("text Gui_HighScore 150000", P.Screen());
			Assert.Empty(Marks_Shown(P));
			Assert.Equal("Normal_Tex", Medal_Shown("100K"));
			Tap(P, "Gui_Button_Back_To_Menu");

			P.Until(() => Engine.Level_Name == "Main_Menu", 120);
			P.Run("frames 5");
			Tap(P, "Gui_Button_Profile");
			P.Run("frames 30");
			Assert.Contains("text Gui_HighScore 150000", P.Screen());
			Assert.Equal(new[] { "Shadow_Tex", "Shadow_Tex", "Shadow_Tex", "Normal_Tex", "Shadow_Tex", "Shadow_Tex", "Shadow_Tex" }, Medals.Select(Medal_Shown));
		}
	}

	[Fact]
	public void Back_Returns_To_The_Menu_At_Normal_Speed () {
		using (var P = new Play()) {
			End_Game(P, 10);
			// Whatever speed the game was left at, the menu runs at normal speed.
			Time.timeScale = 0.5f;
			Tap(P, "Gui_Button_Back_To_Menu");
			P.Until(() => Engine.Level_Name == "Main_Menu", 120);
			Assert.Equal(1f, Time.timeScale);
			Assert.False(GameObject.Find("Game_Over_Check_Profile(Clone)"));
			P.Run("frames 5");
			Assert.Contains(P.Screen(), Line => Line.StartsWith("draw Gui_Button_Play "));
		}
	}

	/// <summary>
	/// A short records file is reset and rewritten whole; a score of 0 is no high score; a record
	/// is earned only above its threshold, and only once.
	/// </summary>
	[Fact]
	public void Score_Records_Need_More_Than_Their_Thresholds () {
		using (var P = new Play(1, Folder => File.WriteAllLines(Path.Combine(Folder, "Information.RBO"), new[] { "900", "True", "True" }))) {
			End_Game(P, 0);
			Assert.Equal(new[] { "0", "False", "False", "False", "False", "False", "False", "False" }, Records(P));
			Assert.Empty(Marks_Shown(P));
			Assert.False(Sound_Played());
			Tap(P, "Gui_Button_Back_To_Menu");

			End_Game(P, 100000);
			Assert.Equal(new[] { "HighScore_Mark" }, Marks_Shown(P));
			Tap(P, "Gui_Button_Back_To_Menu");

			End_Game(P, 500000, true);
			Assert.Equal(new[] { "HighScore_Mark", "100K_Mark", "250K_Mark", "GiantKiller_Mark" }, Marks_Shown(P));
			Tap(P, "Gui_Button_Back_To_Menu");

			End_Game(P, 500001, true);
			Assert.Equal(new[] { "HighScore_Mark", "500K_Mark" }, Marks_Shown(P));
			Assert.Equal(new[] { "500001", "False", "False", "False", "True", "True", "True", "True" }, Records(P));
		}
	}

	/// <summary>
	/// The time records count seconds of play: 361.4458, 542.1687 and 722.8916.
	/// </summary>
	[Fact]
	public void Time_Records_Count_Seconds_Of_Play () {
		using (var P = new Play()) {
			End_Game(P, 0, false, 362);
			Assert.Equal(new[] { "10Min_Mark" }, Marks_Shown(P));
			Assert.True(Sound_Played());
			Tap(P, "Gui_Button_Back_To_Menu");

			End_Game(P, 0, false, 723);
			Assert.Equal(new[] { "15Min_Mark", "20Min_Mark" }, Marks_Shown(P));
			Assert.Equal(new[] { "0", "True", "True", "True", "False", "False", "False", "False" }, Records(P));
		}
	}
}
