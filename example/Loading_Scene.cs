using UnityEngine;

/// <summary>
/// Lays out the Loading scene: a bar that fills over about four seconds, then asks for In_Game.
/// </summary>
public static class Loading_Scene {

	public static void Build () {
		GameObject Bar = Kit.Object("Gui_Loading_Bar");
		Progress_Bar Progress = Bar.AddComponent<Progress_Bar>();
		Progress.Pos = new Vector2(283, 420);
		Progress.Size = new Vector2(800, 40);
		Progress.Empty_Tex = Kit.Tex("Empty_Tex");
		Progress.Full_Tex = Kit.Tex("Full_Tex");
		Bar.AddComponent<Gui_Loading>();
	}
}
