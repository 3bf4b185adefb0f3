using UnityEngine;

/// <summary>
/// Lays out the Main_Menu scene: the menu buttons over the turning back light and the rabbits
/// flying up, the fades to Loading and About, the quit prompt, the settings page with its clear
/// records prompt, and the profile page. Pages and prompts start hidden; their buttons share
/// screen space only with buttons that are never shown at the same time.
/// File_Reader is not made here: it comes from the first scene and outlives every load.
/// </summary>
public static class Main_Menu_Scene {

	// Depths: lower draws on top.
	const int Menu_Depth = 4;
	const int Page_Depth = 3;
	const int Overlay_Depth = 2;
	const int Prompt_Depth = 1;
	const int Fade_Depth = 0;

	public static void Build () {
		Decoration();

		GameObject Music = Kit.Object("Main_Menu_Music");
		Kit.Sound(Music, "Main_Menu_Music", 60f, true, true).volume = 1f;

		Kit.Gui("Gui_Title_Name", 383, 15, 600, 160, Menu_Depth, true);
		Kit.Gui("Gui_Button_Play", 583, 195, 200, 200, Menu_Depth, true);
		Kit.Gui("Gui_Button_Settings", 413, 430, 140, 140, Menu_Depth, true);
		Kit.Gui("Gui_Button_Profile", 613, 430, 140, 140, Menu_Depth, true);
		Kit.Gui("Gui_Button_About", 813, 430, 140, 140, Menu_Depth, true);
		Kit.Gui("Gui_Button_Quit", 20, 20, 100, 100, Menu_Depth, true);
		Kit.Gui("Gui_Button_Instagram", 1256, 487, 90, 90, Menu_Depth, true);

		Overlay("Gui_Fade_Quit");
		Kit.Title("Gui_Quit_Name", 383, 130, 600, 150, Prompt_Depth, false);
		Kit.Gui("Gui_Button_Confirm_Quit", 493, 320, 160, 120, Prompt_Depth, true, false);
		Kit.Gui("Gui_Button_Quit_Back_To_Menu", 713, 320, 160, 120, Prompt_Depth, true, false);

		Settings_Page();
		Profile_Page();

		// Invisible until Play or About sets Can_Fade; then they darken the screen and load.
		Kit.Fade("Gui_Fade_Start", 0, 0, 1366, 597, Fade_Depth, 1f / 64f, 0f, 1f, true, false, false);
		Kit.Fade("Gui_Fade_About", 0, 0, 1366, 597, Fade_Depth, 1f / 64f, 0f, 1f, true, false, false);
	}

	/// <summary>
	/// The back light turning behind the title and the rabbits that fly up past it.
	/// </summary>
	static void Decoration () {
		GameObject Back_Light = Kit.Object("Back_Light", null, null, new Vector3(0, 2, 20));
		Rotate_Object Rotate = Back_Light.AddComponent<Rotate_Object>();
		Rotate.Speed = 0.2f;
		Rotate.Vector = new Vector3(0, 0, 1);
		Kit.Object("Back_Light_Rays", null, Back_Light).AddComponent<MeshRenderer>();

		GameObject Rabbit = Kit.Prefab("Rabbit_Fly_In_Main_Menu");
		Rabbit.AddComponent<Rigidbody>();
		Rabbit.AddComponent<Rabbit_Fly_In_Main_Menu>();
		// Flying five units a second, a rabbit is well off the screen after seven seconds.
		Rabbit.AddComponent<Destroy_By_Time>().Life_Time = 7f;
		GameObject Model = Kit.Object("Rabbit_Model", null, Rabbit);
		Model.AddComponent<MeshRenderer>();
		Model.AddComponent<Animation>();

		GameObject Creator = Kit.Object("Rabbits_Creator", null, null, new Vector3(-9, -12, 15));
		Creator.AddComponent<Rigidbody>();
		Creator.AddComponent<Rabbits_Creator>().Rabbit = Rabbit;
	}

	/// <summary>
	/// The settings page, then the clear records prompt drawn over it.
	/// </summary>
	static void Settings_Page () {
		Kit.Title("Gui_Settings_Title", 483, 15, 400, 110, Page_Depth, false);
		// The labels beside the three settings buttons.
		Kit.Title("Gui_Settings_Menu", 233, 150, 450, 300, Page_Depth, false);

		Gui_Texture_Pos_Scale Language_Button = Kit.Gui("Gui_Button_Settings_Language", 733, 155, 300, 80, Page_Depth, true, false);
		Gui_Change_Language Language = Kit.Named(Language_Button.gameObject.AddComponent<Gui_Change_Language>());
		Language_Button.Tex = Language.Persian;

		Gui_Texture_Pos_Scale Sensitivity_Button = Kit.Gui("Gui_Button_Settings_Sensitivity", 733, 260, 300, 80, Page_Depth, true, false);
		Gui_Change_Sensitivity Sensitivity = Kit.Named(Sensitivity_Button.gameObject.AddComponent<Gui_Change_Sensitivity>());
		Sensitivity.Image_Number = 2;
		Sensitivity_Button.Tex = Sensitivity.Normal;

		Kit.Gui("Gui_Button_Settings_Clear", 733, 365, 300, 80, Page_Depth, true, false);
		Kit.Gui("Gui_Button_Back_To_Menu_Settings", 20, 477, 100, 100, Page_Depth, true, false);
		Kit.Gui("Gui_Button_Confirm_Settings", 1246, 477, 100, 100, Page_Depth, true, false);

		Overlay("Gui_Fade_Delete");
		Kit.Title("Gui_Delete_Record", 383, 130, 600, 150, Prompt_Depth, false);
		Kit.Gui("Gui_Button_Confirm_Delete", 493, 320, 160, 120, Prompt_Depth, true, false);
		Kit.Gui("Gui_Button_Back_To_Settings", 713, 320, 160, 120, Prompt_Depth, true, false);
	}

	/// <summary>
	/// The profile page: the high score, the seven medals in a row and the name of the one tapped.
	/// </summary>
	static void Profile_Page () {
		Kit.Title("Gui_Score_Name", 333, 30, 400, 90, Page_Depth, false);

		GUIText High_Score = Kit.Text("Gui_HighScore", "0", 60, false);
		Gui_Text_Pos_Scale High_Score_Pos = High_Score.gameObject.AddComponent<Gui_Text_Pos_Scale>();
		High_Score_Pos.Pos = new Vector2(783, 520);
		High_Score_Pos.enabled = false;
		Kit.Named(High_Score.gameObject.AddComponent<Gui_Change_Text>());

		string[] Medals = { "10Min", "15Min", "20Min", "100K", "250K", "500K", "Giant_Killer" };
		for (int i = 0; i < Medals.Length; i++) {
			Kit.Medal(Medals[i], 48 + i * 190, 170, 140, 140, Page_Depth, true, false);
		}

		Gui_Texture_Pos_Scale Name_Texture = Kit.Gui("Gui_Medal_Name", 383, 360, 600, 100, Page_Depth, false, false);
		Gui_Medal_Name Name = Kit.Named(Name_Texture.gameObject.AddComponent<Gui_Medal_Name>());
		Name_Texture.Tex = Name.Min10;

		Kit.Gui("Gui_Button_Back_To_Menu_Profile", 20, 477, 100, 100, Page_Depth, true, false);
	}

	/// <summary>
	/// A darkening overlay that starts as a finished fade-out, the state its buttons toggle from.
	/// </summary>
	static void Overlay (string Name) {
		Kit.Fade(Name, 0, 0, 1366, 597, Overlay_Depth, 1f / 32f, 0.75f, 0f, false, true, true);
	}
}
