using UnityEngine;

/// <summary>
/// Lays out the Loading scene: a bar that fills over about four seconds, then asks for In_Game.
/// </summary>
public static class Loading_Scene {

	public static void Build () {
		GameObject Bar = Kit.Object("Gui_Loading_Bar");
		Kit.Bar(Bar, 283, 420, 800, 40);
		Bar.AddComponent<Gui_Loading>();
	}
}
