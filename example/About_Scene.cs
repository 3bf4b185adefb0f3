using UnityEngine;

/// <summary>
/// Lays out the About scene: the studio logo and the three names that Gui_About_Controller fades
/// in and out in turn, then three credits parts that scroll up from below the screen until the
/// last one has passed and Main_Menu loads; a back button returns at once.
/// </summary>
public static class About_Scene {

	public static void Build () {
		Kit.Object("Gui_About_Controller").AddComponent<Gui_About_Controller>();

		Name_Fade("CALDADOR_Logo", 433, 98, 500, 400);
		// Taldatra and Welmevia are shown together, so they stand one above the other.
		Name_Fade("Taldatra_Name", 383, 150, 600, 120);
		Name_Fade("Welmevia_Name", 383, 327, 600, 120);
		Name_Fade("Ribbo_Name", 383, 238, 600, 120);

		// The parts follow one another from the bottom edge; the last is 715 tall, the height
		// Gui_Credits waits for it to scroll past before going back to the menu.
		Credits("Credits_Prat1", 597, 300);
		Credits("Credits_Prat2", 897, 300);
		Credits("Credits_Prat3", 1197, 715);

		Kit.Gui("Gui_Back_From_About", 20, 477, 100, 100, 0, true);
	}

	/// <summary>
	/// A Gui_Fade ready to fade in once the controller enables it.
	/// </summary>
	static void Name_Fade (string Name, float X, float Y, float W, float H) {
		Kit.Fade(Name, X, Y, W, H, 1, 1f / 64f, 0f, 1f, true, false, true, false);
	}

	static void Credits (string Name, float Y, float H) {
		Gui_Texture_Pos_Scale Part = Kit.Gui(Name, 333, Y, 700, H, 2);
		Part.gameObject.AddComponent<Gui_Credits>().enabled = false;
	}
}
