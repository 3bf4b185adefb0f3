using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// The engine host's part: sets the records folder and the random seed, lays out the first
/// scene, and carries out the typed commands (frames, tap, tilt, fire, show).
/// </summary>
public static class Host {

	/// <summary>
	/// Resets the engine and lays out the first scene. A null folder or seed is taken from
	/// PERSISTENT_DATA_PATH and RANDOM_SEED; without them records go to ./data.
	/// </summary>
	public static void Start (string Data_Path, int? Seed) {
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.Reset();
		Engine.Scene_Builder = Scenes.Build;
		if (Data_Path == null) {
			Data_Path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
		}
		if (string.IsNullOrEmpty(Data_Path)) {
			Data_Path = Path.Combine(Directory.GetCurrentDirectory(), "data");
		}
		Directory.CreateDirectory(Data_Path);
		Application.persistentDataPath = Data_Path;
		if (Seed == null && int.TryParse(Environment.GetEnvironmentVariable("RANDOM_SEED"), out int Env_Seed)) {
			Seed = Env_Seed;
		}
		if (Seed != null) {
			UnityEngine.Random.seed = Seed.Value;
		}
		Engine.Load_Level_Now(Scenes.First_Scene);
	}

	/// <summary>
	/// Carries out one typed command; returns false once the game has quit.
	/// </summary>
	public static bool Command (string Line) {
		string[] Words = Line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (Words.Length == 0 || Words[0].StartsWith("#")) {
			return !Engine.Quit_Requested;
		}
		switch (Words[0]) {
		case "frames":
			int Count = int.Parse(Words[1]);
			for (int i = 0; i < Count && !Engine.Quit_Requested; i++) {
				Engine.Run_Frame();
			}
			break;
		case "tap":
			// Finger down for one frame, lifted in the next: the release frame is the click.
			Engine.Mouse_Position = new Vector2(Number(Words[1]), Number(Words[2]));
			Engine.Mouse_Down = true;
			Engine.Run_Frame();
			Engine.Mouse_Down = false;
			Engine.Run_Frame();
			break;
		case "tilt":
			Engine.Acceleration = new Vector3(Number(Words[1]), 0, 0);
			break;
		case "fire":
			Engine.Fire = Words[1] == "on";
			break;
		case "show":
			Show();
			break;
		case "Quit":
			return false;
		default:
			Engine.Print("unknown command " + Words[0]);
			break;
		}
		return !Engine.Quit_Requested;
	}

	/// <summary>
	/// Prints the screen of the last frame: the level, each texture drawn and each enabled
	/// GUIText.
	/// </summary>
	public static void Show () {
		Engine.Print("level " + Engine.Level_Name);
		foreach (Draw_Record Draw in Engine.Draws) {
			Engine.Print("draw " + Draw.Texture + " " + Format(Draw.Rect.x) + " " + Format(Draw.Rect.y) + " "
				+ Format(Draw.Rect.width) + " " + Format(Draw.Rect.height) + " " + Format(Draw.Alpha));
		}
		foreach (GUIText Text in Engine.Texts()) {
			Engine.Print("text " + Text.gameObject.name + " " + Text.text);
		}
	}

	static float Number (string Word) {
		return float.Parse(Word, CultureInfo.InvariantCulture);
	}

	static string Format (float Value) {
		return Value.ToString("0.###", CultureInfo.InvariantCulture);
	}
}
