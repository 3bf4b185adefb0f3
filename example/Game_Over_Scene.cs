using UnityEngine;

/// <summary>
/// Lays out the Check_Profile_GameOver scene (the score of the game just lost, the high score and
/// the medals as saved, a mark on each record newly earned) and makes In_Game's
/// Game_Over_Check_Profile prefab, which fades the game out, loads that scene and saves the records.
/// </summary>
public static class Game_Over_Scene {

	/// <summary>
	/// The medals in the order of Information.RBO, each with the name of its new-record mark.
	/// </summary>
	static readonly string[,] Medals = {
		{ "10Min", "10Min_Mark" }, { "15Min", "15Min_Mark" }, { "20Min", "20Min_Mark" },
		{ "100K", "100K_Mark" }, { "250K", "250K_Mark" }, { "500K", "500K_Mark" },
		{ "Giant_Killer", "GiantKiller_Mark" }
	};

	/// <summary>
	/// Seconds from the last life lost to the start of the game-over fade.
	/// </summary>
	const float Delay_To_Fade = 1f;

	public static bool Build () {
		Kit.Title("Gui_Game_Over_Title", 483, 15, 400, 90);
		Kit.Title("Gui_Score_Title", 333, 120, 400, 70);
		// GUIText offsets count up from the bottom of the screen, as on the profile page.
		Score_Text("Gui_Score_Profile", 783, 442);
		Kit.Title("Gui_Score_Name", 333, 200, 400, 70);
		Score_Text("Gui_HighScore", 783, 362);
		Kit.Gui("HighScore_Mark", 1083, 205, 110, 55, 0, false, false);
		for (int i = 0; i < Medals.GetLength(0); i++) {
			float X = 48 + i * 190;
			Kit.Medal(Medals[i, 0], X, 300, 140, 140, 1);
			Kit.Gui(Medals[i, 1], X + 90, 285, 70, 35, 0, false, false);
		}
		Kit.Sound(Kit.Object("New_Collect_Sound"), "New_Collect_Sound", 2f);
		Kit.Gui("Gui_Button_Back_To_Menu", 20, 477, 100, 100, 0, true);
		return true;
	}

	/// <summary>
	/// The Game_Over_Check_Profile prefab. It goes to Check_Profile_GameOver once In_Game's
	/// Gui_Fade_Game_Over (laid out before this is called) has faded in fully; without that fade
	/// it waits three seconds.
	/// </summary>
	public static GameObject Check_Profile_Prefab () {
		GameObject Made = Kit.Prefab("Game_Over_Check_Profile");
		Check_Profile_On_GameOver Check = Made.AddComponent<Check_Profile_On_GameOver>();
		Check.Delay_To_Fade = Delay_To_Fade;
		Check.Delay_To_Go_Profile = 3f;
		GameObject Fade_Object = GameObject.Find("Gui_Fade_Game_Over");
		Gui_Fade Fade = Fade_Object ? Fade_Object.GetComponent<Gui_Fade>() : null;
		if (Fade != null && Fade.Fade_Rate > 0) {
			// The fade steps once a frame; half a second more lets its last step show.
			Check.Delay_To_Go_Profile = Fade.Value_To_Fade / Fade.Fade_Rate * Engine.Frame_Time + 0.5f;
		}
		return Made;
	}

	/// <summary>
	/// A score as text, placed like the GUI textures and written in the language's font.
	/// </summary>
	static void Score_Text (string Name, float X, float Y) {
		GUIText Text = Kit.Text(Name, "0", 60);
		Text.gameObject.AddComponent<Gui_Text_Pos_Scale>().Pos = new Vector2(X, Y);
		Kit.Named(Text.gameObject.AddComponent<Gui_Change_Text>());
	}
}
