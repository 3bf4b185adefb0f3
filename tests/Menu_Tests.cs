/*
 * Plays the start, the main menu and its pages through Play by sending taps and frame counts, then
 * checks what the last frame drew, which levels loaded and which records files were written.
 * Draws, At, Alpha and Shown all read the draw lines printed by the show command, so each check
 * sees only the latest frame. Menu writes the records files before the host starts, so the start
 * reads them as saved data. Play runs on one static engine, which is why these tests must not run
 * in parallel.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The start, the main menu and its pages, Loading and About, played from the start; then the
/// rules of the records they read.
/// </summary>
public class Menu_Tests {

	// Button centres in the 1366x597 layout.
	const string Play_Button = "tap 683 295";
	const string Settings_Button = "tap 483 500";
	const string Profile_Button = "tap 683 500";
	const string About_Button = "tap 883 500";
	const string Quit_Button = "tap 70 70";
	const string Instagram_Button = "tap 1301 532";
	/// <summary>
	/// Prompt_Confirm and Prompt_Back are the same two spots on both the quit prompt and the
	/// clear-records prompt.
	/// </summary>
	const string Prompt_Confirm = "tap 573 380";
	const string Prompt_Back = "tap 793 380";
	const string Language_Button = "tap 883 195";
	const string Sensitivity_Button = "tap 883 300";
	const string Clear_Button = "tap 883 405";
	/// <summary>
	/// Page_Back leaves Settings without saving, and also leaves Profile and About.
	/// </summary>
	const string Page_Back = "tap 70 527";
	const string Settings_Confirm = "tap 1296 527";

	static readonly string[] Medals = { "10Min", "15Min", "20Min", "100K", "250K", "500K", "Giant_Killer" };

	/// <summary>
	/// A Play at the main menu, its records folder filled by Files (name, text) first.
	/// </summary>
	static Play Menu (params string[] Files) {
		// Files alternates name and text, so it must have an even count; an odd count reads past
		// the end at Files[i + 1] and throws.
		Play P = new Play(1, Path_Name => {
			for (int i = 0; i < Files.Length; i += 2) {
				File.WriteAllText(Path.Combine(Path_Name, Files[i]), Files[i + 1]);
			}
		});
		// Start_Fades_The_Logo_In_And_Opens_The_Menu reaches LoadLevel Main_Menu after 30 + 20 +
		// 50 = 100 frames, so these 100 frames end on the menu.
		P.Run("frames 100");
		return P;
	}

	/// <summary>
	/// The draws of the last frame: texture, then x y width height alpha.
	/// </summary>
	static List<string[]> Draws (Play P) {
		// A line "draw T x y w h a" splits into D[0] = texture, D[1] = x, D[2] = y, D[3] = width
		// and D[5] = alpha, once the leading "draw" is skipped.
		return P.Screen().Where(Line => Line.StartsWith("draw ")).Select(Line => Line.Split(' ').Skip(1).ToArray()).ToList();
	}

	/// <summary>
	/// The textures drawn with their top left corner at (X, Y).
	/// </summary>
	static List<string> At (Play P, int X, int Y) {
		// This is a string compare, so X = 333 matches "333" but not a coordinate printed with a
		// fraction.
		return Draws(P).Where(D => D[1] == X.ToString() && D[2] == Y.ToString()).Select(D => D[0]).ToList();
	}

	static float Number (string Word) {
		// The invariant culture makes "0.75" parse the same on any machine locale.
		return float.Parse(Word, System.Globalization.CultureInfo.InvariantCulture);
	}

	static float Alpha (Play P, string Texture) {
		// Last means a texture drawn twice reports its final alpha; one not drawn at all throws,
		// so the tests check absence with Shown instead.
		return Number(Draws(P).Last(D => D[0] == Texture)[5]);
	}

	static bool Shown (Play P, string Texture) {
		return Draws(P).Any(D => D[0] == Texture);
	}

	static string Medal_Texture (Play P, int Index) {
		// Medal slots lie 190 apart from x 48; for example, index 2 is at (428, 170). Single fails
		// if the slot has no texture or more than one.
		return At(P, 48 + Index * 190, 170).Single();
	}

	static File_Read Reader () {
		// The component is found again on each call, so the reader still counts after a level
		// load.
		return GameObject.Find("File_Reader").GetComponent<File_Read>();
	}

	[Fact]
	public void Start_Fades_The_Logo_In_And_Opens_The_Menu () {
		using (Play P = new Play()) {
			P.Run("frames 30");
			float Early = Alpha(P, "Gui_CALDADOR_Logo");
			P.Run("frames 20");
			// The early alpha must be at least 0.1 and at least 0.1 below the alpha 20 frames
			// later, which proves the logo is fading in and not yet full.
			Assert.InRange(Early, 0.1f, Alpha(P, "Gui_CALDADOR_Logo") - 0.1f);
			Assert.Contains("LoadLevel Main_Menu", P.Run("frames 50"));
			foreach (string Button in new[] { "Gui_Title_Name", "Gui_Button_Play", "Gui_Button_About", "Gui_Button_Quit", "Gui_Button_Settings", "Gui_Button_Profile", "Gui_Button_Instagram" }) {
				Assert.Equal(1f, Alpha(P, Button));
			}
			Assert.False(Shown(P, "Gui_CALDADOR_Logo"));
			Assert.DoesNotContain(P.Output, Line => Line.StartsWith("error"));
		}
	}

	[Fact]
	public void Play_Fades_The_Menu_And_Loads_Through_The_Bar () {
		using (Play P = Menu()) {
			P.Run(Play_Button, "frames 50");
			// Fifty frames after the tap the fade is only partway through, and the music is
			// already quieter.
			Assert.InRange(Alpha(P, "Gui_Fade_Start"), 0.2f, 0.9f);
			Assert.True(GameObject.Find("Main_Menu_Music").GetComponent<AudioSource>().volume < 1f);
			Assert.Contains("LoadLevel Loading", P.Run("frames 60"));
			P.Run("frames 100");
			Assert.True(Shown(P, "Empty_Tex"));
			// Full_Tex must be drawn exactly once, with a width between 100 and 700, so the bar is
			// neither empty nor full.
			Assert.InRange(Draws(P).Where(D => D[0] == "Full_Tex").Select(D => Number(D[3])).Single(), 100f, 700f);
			List<string> Later = P.Run("frames 200");
			Assert.Contains(Later, Line => Line.Contains("LoadLevel In_Game"));
		}
	}

	[Fact]
	public void About_Shows_Logo_Names_And_Credits_Then_Returns () {
		using (Play P = Menu()) {
			Assert.Contains("LoadLevel About", P.Run(About_Button, "frames 90"));
			P.Run("frames 140");
			Assert.True(Alpha(P, "CALDADOR_Logo") > 0.9f);
			P.Run("frames 200");
			// 340 frames into About the logo has faded out fully, the first two names are fully
			// shown and the third has not been drawn.
			Assert.Equal(0f, Alpha(P, "CALDADOR_Logo"));
			Assert.Equal(1f, Alpha(P, "Taldatra_Name"));
			Assert.Equal(1f, Alpha(P, "Welmevia_Name"));
			Assert.False(Shown(P, "Ribbo_Name"));
			P.Run("frames 200");
			Assert.True(Alpha(P, "Ribbo_Name") > 0.5f);
			Assert.Equal(0f, Alpha(P, "Taldatra_Name"));
			// The credits start at y 597 and, 300 frames later, are drawn higher up.
			Assert.Equal(new[] { "Credits_Prat1" }, At(P, 333, 597));
			P.Run("frames 300");
			Assert.Empty(At(P, 333, 597));
			Assert.Contains(Draws(P), D => D[0] == "Credits_Prat1" && Number(D[2]) < 597);
			Assert.Contains("LoadLevel Main_Menu", P.Run("frames 3700"));
			// Coming back to the menu must not leave a second File_Read behind.
			Assert.Single(Object.FindObjectsOfType(typeof(File_Read)));
			Assert.Equal(1f, Alpha(P, "Gui_Button_Play"));
			Assert.Contains("LoadLevel About", P.Run("frames 30", About_Button, "frames 90"));
			Assert.Contains("LoadLevel Main_Menu", P.Run("frames 30", Page_Back, "frames 30"));
			Assert.DoesNotContain(P.Output, Line => Line.StartsWith("error"));
		}
	}

	[Fact]
	public void Quit_Prompt_Blocks_The_Menu_Until_Back_And_Confirm_Quits () {
		using (Play P = Menu()) {
			P.Run(Quit_Button, "frames 60");
			Assert.Equal(0.75f, Alpha(P, "Gui_Fade_Quit"));
			Assert.Equal(new[] { "Title_Per" }, At(P, 383, 130));
			// While the quit prompt is up, taps on the menu behind it do nothing; after Back the
			// same tap opens the address.
			Assert.DoesNotContain(P.Run(Instagram_Button, "frames 30"), Line => Line.StartsWith("OpenURL"));
			P.Run(Prompt_Back, "frames 60");
			Assert.Equal(0f, Alpha(P, "Gui_Fade_Quit"));
			Assert.Empty(At(P, 383, 130));
			Assert.Contains(P.Run(Instagram_Button, "frames 30"), Line => Line.StartsWith("OpenURL"));
			Assert.Contains("Quit", P.Run(Quit_Button, "frames 60", Prompt_Confirm, "frames 30"));
			Assert.True(Engine.Quit_Requested);
		}
	}

	[Fact]
	public void Instagram_Opens_Its_Address () {
		using (Play P = Menu()) {
			Assert.Contains("OpenURL https://instagram.com/studio.example/", P.Run(Instagram_Button, "frames 30"));
		}
	}

	[Fact]
	public void Settings_Show_Saved_Values_Switch_Language_And_Confirm_Writes () {
		// Settings.RBO holds the language on its first line and the sensitivity on its second.
		using (Play P = Menu("Settings.RBO", "English\nHigh\n")) {
			P.Run(Settings_Button, "frames 30");
			Assert.Equal(new[] { "English" }, At(P, 733, 155));
			Assert.Equal(new[] { "High_En" }, At(P, 733, 260));
			Assert.Equal(new[] { "Title_En" }, At(P, 483, 15));
			Assert.False(Shown(P, "Gui_Button_Play"));
			// The language toggles English to Persian, and the sensitivity wraps from High to Low.
			P.Run(Language_Button, "frames 30", Sensitivity_Button, "frames 30");
			Assert.Equal(new[] { "Persian" }, At(P, 733, 155));
			Assert.Equal(new[] { "Low" }, At(P, 733, 260));
			Assert.Equal(new[] { "Title_Per" }, At(P, 483, 15));
			P.Run(Settings_Confirm, "frames 30");
			Assert.Equal(new[] { "Persian", "Low" }, File.ReadAllLines(Path.Combine(P.Data_Path, "Settings.RBO")));
			Assert.True(Shown(P, "Gui_Button_Play"));
		}
	}

	[Fact]
	public void Settings_Back_Writes_Nothing_And_Restores_Saved_Values () {
		using (Play P = Menu()) {
			P.Run(Settings_Button, "frames 30", Language_Button, "frames 30", Sensitivity_Button, "frames 30");
			// Starting from the default Persian, one Language tap makes the reader English right
			// away, before any confirm.
			Assert.Equal("English", Reader().Language);
			P.Run(Page_Back, "frames 30");
			// Back writes no file and returns the reader to the saved values, here the defaults
			// Persian and 1 for Normal.
			Assert.Null(P.File_Text("Settings.RBO"));
			Assert.Equal("Persian", Reader().Language);
			Assert.Equal(1f, Reader().Sensitivity_Value);
			P.Run(Settings_Button, "frames 30");
			Assert.Equal(new[] { "Persian" }, At(P, 733, 155));
			Assert.Equal(new[] { "Normal" }, At(P, 733, 260));
		}
	}

	[Fact]
	public void Clear_Records_Prompt_Keeps_On_Back_And_Deletes_On_Confirm () {
		// Information.RBO holds the high score, then one True or False line for each of the seven
		// medals.
		using (Play P = Menu("Information.RBO", "5000\nTrue\nFalse\nFalse\nFalse\nFalse\nFalse\nFalse\n")) {
			P.Run(Settings_Button, "frames 30", Clear_Button, "frames 60");
			Assert.Equal(0.75f, Alpha(P, "Gui_Fade_Delete"));
			Assert.Equal(new[] { "Title_Per" }, At(P, 383, 130));
			// While the clear prompt is up, the Language button neither writes a file nor changes
			// the language.
			P.Run(Language_Button, "frames 30");
			Assert.Null(P.File_Text("Settings.RBO"));
			Assert.Equal("Persian", Reader().Language);
			P.Run(Prompt_Back, "frames 60");
			Assert.Equal(0f, Alpha(P, "Gui_Fade_Delete"));
			Assert.NotNull(P.File_Text("Information.RBO"));
			P.Run(Clear_Button, "frames 60", Prompt_Confirm, "frames 30");
			Assert.Null(P.File_Text("Information.RBO"));
			Assert.Empty(At(P, 383, 130));
		}
	}

	[Fact]
	public void Profile_Shows_High_Score_Medals_And_Names () {
		using (Play P = Menu("Information.RBO", "123456\nTrue\nFalse\nFalse\nTrue\nFalse\nFalse\nTrue\n")) {
			P.Run(Profile_Button, "frames 30");
			Assert.Contains("text Gui_HighScore 123456", P.Screen());
			// True lines draw Normal_Tex and False lines draw Shadow_Tex, so True at the first,
			// fourth and seventh lines gives Normal at indexes 0, 3 and 6.
			string[] Expected = { "Normal_Tex", "Shadow_Tex", "Shadow_Tex", "Normal_Tex", "Shadow_Tex", "Shadow_Tex", "Normal_Tex" };
			Assert.Equal(Expected, Enumerable.Range(0, 7).Select(i => Medal_Texture(P, i)));
			Assert.False(Shown(P, "Gui_Button_Play"));
			// The tap lands inside the first medal slot, which starts at x 48, and shows that
			// medal's name at (383, 360).
			P.Run("tap 118 240", "frames 30");
			Assert.Equal(new[] { "Min10" }, At(P, 383, 360));
			P.Run(Page_Back, "frames 30");
			Assert.True(Shown(P, "Gui_Button_Play"));
			Assert.False(Shown(P, "Normal_Tex"));
			Assert.DoesNotContain(P.Screen(), Line => Line.StartsWith("text Gui_HighScore"));
		}
	}

	[Fact]
	public void Settings_File_Falls_Back_To_Persian_And_Normal () {
		using (Play P = Menu()) {
			// An unknown sensitivity becomes Normal and keeps the language; an unknown language
			// becomes Persian and keeps the sensitivity. A missing second line, an empty file and
			// a missing file all give both defaults.
			string[][] Cases = {
				new[] { "English\nFast\n", "English", "Normal" },
				new[] { "Klingon\nLow\n", "Persian", "Low" },
				new[] { "English\n", "Persian", "Normal" },
				new[] { "", "Persian", "Normal" },
				new[] { null, "Persian", "Normal" },
			};
			foreach (string[] Case in Cases) {
				string Path_Name = Path.Combine(P.Data_Path, "Settings.RBO");
				File.Delete(Path_Name);
				if (Case[0] != null) {
					File.WriteAllText(Path_Name, Case[0]);
				}
				// Check_Settings reads the file again without loading a level, so each case is
				// checked at once.
				Reader().Check_Settings();
				Assert.Equal(Case[1], Reader().Language);
				Assert.Equal(Case[2], Reader().Sensitivity);
			}
		}
	}

	[Fact]
	public void Sensitivity_Cycles_Low_Normal_High () {
		using (Play P = Menu("Settings.RBO", "Persian\nLow\n")) {
			P.Run(Settings_Button, "frames 30");
			Assert.Equal(0.5f, Reader().Sensitivity_Value);
			string[] Names = { "Normal", "High", "Low" };
			// From Low, each tap steps to Normal (1), High (2), then back to Low (0.5).
			float[] Values = { 1f, 2f, 0.5f };
			for (int i = 0; i < 3; i++) {
				P.Run(Sensitivity_Button, "frames 30");
				Assert.Equal(new[] { Names[i] }, At(P, 733, 260));
				Assert.Equal(Names[i], Reader().Sensitivity);
				Assert.Equal(Values[i], Reader().Sensitivity_Value);
			}
		}
	}

	[Fact]
	public void Medal_Names_Follow_The_Language () {
		using (Play P = Menu()) {
			P.Run(Profile_Button, "frames 30");
			string[] Persian = { "Min10", "Min15", "Min20", "K100", "K250", "K500", "Giant_Killer" };
			foreach (string Language in new[] { "Persian", "English" }) {
				Reader().Language = Language;
				for (int i = 0; i < 7; i++) {
					// The tap x is 118 + i * 190, so medal 6 is tapped at 1258; English names add
					// "_En" to the Persian ones.
					P.Run("tap " + (118 + i * 190) + " 240", "frames 30");
					Assert.Equal(new[] { Persian[i] + (Language == "English" ? "_En" : "") }, At(P, 383, 360));
				}
			}
		}
	}

	[Fact]
	public void Broken_Profile_Shows_Zero_And_Every_Medal_Shadowed () {
		// A score that is not a number, too few lines and a medal line that is not a boolean each
		// throw out the whole record. The score shows 0 even when its own line reads 9000.
		foreach (string Broken in new[] { "lots\nTrue\nTrue\nTrue\nTrue\nTrue\nTrue\nTrue\n", "9000\nTrue\nTrue\n", "9000\nTrue\nyes\nTrue\nTrue\nTrue\nTrue\nTrue\n" }) {
			using (Play P = Menu("Information.RBO", Broken)) {
				P.Run(Profile_Button, "frames 30");
				Assert.Contains("text Gui_HighScore 0", P.Screen());
				Assert.All(Enumerable.Range(0, 7), i => Assert.Equal("Shadow_Tex", Medal_Texture(P, i)));
			}
		}
	}
}
