using UnityEngine;

/// <summary>
/// Lays out the first scene: the settings reader that lives on through every level, and the
/// studio logo whose fade-in ends by loading Main_Menu.
/// </summary>
public static class Start_Scene {

	public static void Build () {
		GameObject Reader = Kit.Object("File_Reader");
		Reader.AddComponent<File_Read>();
		Reader.AddComponent<Screen_Never_Sleep>();

		Kit.Fade("Gui_CALDADOR_Logo", 383, 98, 600, 400, 0, 1f / 64f, 0f, 1f, true, false, true);
	}
}
