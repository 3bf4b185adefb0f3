using UnityEngine;

/// <summary>
/// Lays out each scene that Application.LoadLevel asks for; an unknown name is refused.
/// </summary>
public static class Scenes {

	/// <summary>
	/// The host's own name for the first scene, the one the start lays out.
	/// </summary>
	public const string First_Scene = "Start";

	public static bool Build (string Name) {
		Kit.Prefabs.Clear();
		switch (Name) {
		case First_Scene: Start_Scene.Build(); return true;
		case "Main_Menu": Main_Menu_Scene.Build(); return true;
		case "Loading": Loading_Scene.Build(); return true;
		case "About": About_Scene.Build(); return true;
		case "In_Game": return In_Game_Scene.Build();
		case "Check_Profile_GameOver": return Game_Over_Scene.Build();
		}
		return false;
	}
}
