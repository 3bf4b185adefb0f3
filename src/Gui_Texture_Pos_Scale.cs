/*
 * Draws one texture in immediate-mode GUI, scaled from a 1366 by 597 reference layout to the
 * current screen. When flagged as a button, it runs a grow-and-shrink animation on release and
 * then performs an action chosen by the game object's name. Update recomputes the scale ratios
 * whenever the screen size changes, and OnGUI uses them to rebuild the rectangle on each call. A
 * click sets Can_Click to false and Play_Animation to true; the name dispatch runs only after the
 * animation block clears Play_Animation, and each matching branch sets Can_Click back to true. The
 * actions find other objects by name and toggle their enabled or Is_Button flags, flip fades
 * through Fade_Opacity, or read and write files under the persistent data path.
 */
using UnityEngine;
using System.IO;

public class Gui_Texture_Pos_Scale : MonoBehaviour{

	/// <summary>
	/// Top-left corner in reference-layout units. It is multiplied by Ratio_X and Ratio_Y before
	/// drawing, and the animation shifts it while running.
	/// </summary>
	public Vector2 Pos = new Vector2(0, 0);
	/// <summary>
	/// Width and height in reference-layout units. The animation changes them in place, so during a
	/// click they differ from the values set in the inspector.
	/// </summary>
	public Vector2 Size = new Vector2(60, 20);
	/// <summary>
	/// Texture stretched over the whole rectangle on every OnGUI call.
	/// </summary>
	public Texture2D Tex;
	/// <summary>
	/// Copied into GUI.depth on every OnGUI call; in Unity a lower depth draws on top of OnGUI
	/// output from other scripts.
	/// </summary>
	public int Depth;
	/// <summary>
	/// Gates the pressed tint, the click check and the animation. Other buttons' actions set it to
	/// false to lock a control and back to true to unlock it, leaving the texture drawn but
	/// unclickable.
	/// </summary>
	public bool Is_Button;
	
	/// <summary>
	/// Screen size divided by the reference size. Both stay zero until the first Update runs, and
	/// while zero the drawn rectangle is empty.
	/// </summary>
	private float Ratio_X;
	private float Ratio_Y;

	/// <summary>
	/// Last screen size seen by Update; starting at zero forces the ratios to be computed on the
	/// first Update.
	/// </summary>
	private float Temp_Screen_Width;
	private float Temp_Screen_Height;

	/// <summary>
	/// Cleared when a click is accepted and set again by the matching action branch, so one release
	/// starts at most one animation and one action.
	/// </summary>
	private bool Can_Click = true;

	/// <summary>
	/// True while the grow-and-shrink animation runs; the action dispatch waits until it is false.
	/// </summary>
	private bool Play_Animation;
	private float Time_To_Animation;

	/// <summary>
	/// Rest size and position captured in Start. The shrink phase returns to Temp_Size.x, and
	/// Set_Orginal_Pos restores both.
	/// </summary>
	private Vector2 Temp_Size = new Vector2(0, 0);
	private Vector2 Temp_Pos = new Vector2(0, 0);
	/// <summary>
	/// Width the animation is heading for: the starting width plus 40 while growing, then
	/// Temp_Size.x while shrinking.
	/// </summary>
	private float Target_Size;
	/// <summary>
	/// False during the grow phase, true during the shrink phase.
	/// </summary>
	private bool Change_Direction;

	/// <summary>
	/// Zeroes the remembered screen size so the next Update always sees a change and sets the
	/// ratios, and copies the inspector size and position as the rest values.
	/// </summary>
	private void Start(){
		Temp_Screen_Height = 0;
		Temp_Screen_Width = 0;
		Temp_Size.x = Size.x;
		Temp_Size.y = Size.y;
		Temp_Pos.x = Pos.x;
		Temp_Pos.y = Pos.y;
	}
	private void Update(){

		//Check if the screen size changes calculate Ratio to resize Gui
		if(Temp_Screen_Width != Screen.width || Temp_Screen_Height != Screen.height){
			// Example: on a 1920 by 1080 screen Ratio_X is about 1.406 and Ratio_Y about 1.809, so
			// the default 60 by 20 size draws as roughly 84 by 36 pixels. The axes scale
			// separately, so a texture's aspect ratio follows the screen's rather than staying
			// fixed.
			Ratio_X = Screen.width / 1366f;
			Ratio_Y = Screen.height / 597f;

			// Remembering the size limits the ratio work to frames where the screen actually
			// changed.
			Temp_Screen_Width = Screen.width;
			Temp_Screen_Height = Screen.height;
		}
	}
	/// <summary>
	/// Unity calls OnGUI once per GUI event, possibly several times per frame. Drawing, the click
	/// test, the action dispatch and one animation step all run on every call.
	/// </summary>
	private void OnGUI(){
		
		// Rebuilt on every call from the current Pos and Size, so animation steps and screen
		// changes appear without any cached state.
		Rect Rect_Gui = new Rect((Pos.x * Ratio_X), (Pos.y * Ratio_Y), (Size.x * Ratio_X), (Size.y * Ratio_Y));

		//If it's a Button Change Color to Gray when Finger is over it.
		if(Is_Button && Input.GetMouseButton(0) && Rect_Gui.Contains(Event.current.mousePosition)){
			// While the left button is held inside the rectangle, the red, green and blue of
			// GUI.color are set to 0.5 and alpha is kept, so the texture drawn next appears
			// darkened. Event.current.mousePosition uses GUI coordinates with the origin at top
			// left, the same space as Rect_Gui.
			Color New_Color = GUI.color;
			New_Color.r = New_Color.b = New_Color.g = 0.5f;
			GUI.color = New_Color;
		}
		
		//Draw the Image on the Rect_Gui
		GUI.DrawTexture(Rect_Gui, Tex, ScaleMode.StretchToFill, true);
		//Change Depth to render objects depending on their Depth
		GUI.depth = Depth;
		//If it's a Button and user touchs its area and is allowed to click the button
		//We play the sound of button and start its grow and shrink animation.
		if(Is_Button && Input.GetMouseButtonUp(0) && Can_Click == true && Rect_Gui.Contains(Event.current.mousePosition)){
			// Input.GetMouseButtonUp is true only during the frame the button is released.
			// Clearing Can_Click first stops later OnGUI calls in that frame from restarting the
			// animation or replaying the sound. The grow target is the current width plus 40, and
			// an AudioSource must be present on this object.
			Can_Click = false;
			Play_Animation = true;
			Target_Size = Size.x + 40;
			Change_Direction = false;
			this.gameObject.GetComponent<AudioSource>().Play();
		}
		//Check for all the buttons that we have in the game. depending on which one clicked
		//we make the changes to doing the things that they must do.
		if(Can_Click == false && Play_Animation == false){
			//Bomb Button: clicked bomb button, we bomb the place we had clicked
			if(this.gameObject.name == "Gui_Button_Bomb"){
				// Reached only after the animation has finished, because the enclosing check needs
				// Can_Click false and Play_Animation false. A button whose name matches no branch
				// keeps Can_Click false and ignores all later clicks. This branch turns on bomb
				// creation, hides this button and the object named Gui_Bomb, and restores the rest
				// size and position.
				this.gameObject.GetComponent<Bomb_Create>().Can_Create = true;
				this.gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Bomb").GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				Can_Click = true;
				Set_Orginal_Pos();
			//Play Button: Clicked play button we start fading the menu and loading the game
			}else if(this.gameObject.name == "Gui_Button_Play"){
				// Starts the menu fade and makes this and the other menu controls non-clickable,
				// so no second action can begin while the fade runs.
				GameObject.Find("Gui_Fade_Start").gameObject.GetComponent<Gui_Fade>().Can_Fade = true;
				Is_Button = false;
				GameObject.Find("Gui_Button_About").gameObject.GetComponent<Gui_Texture_Pos_Scale>().Is_Button = false;
				GameObject.Find("Gui_Button_Quit").gameObject.GetComponent<Gui_Texture_Pos_Scale>().Is_Button = false;
				GameObject.Find("Gui_Button_Settings").gameObject.GetComponent<Gui_Texture_Pos_Scale>().Is_Button = false;
				GameObject.Find("Gui_Button_Profile").gameObject.GetComponent<Gui_Texture_Pos_Scale>().Is_Button = false;
				GameObject.Find("Gui_Button_Instagram").gameObject.GetComponent<Gui_Texture_Pos_Scale>().Is_Button = false;
				Can_Click = true;
				Set_Orginal_Pos();
			//About Button: We fade to About Scene
			}else if(this.gameObject.name == "Gui_Button_About"){
				// Same lockout as the play branch, but it starts the About fade; size and position
				// are not reset here.
				GameObject.Find("Gui_Fade_About").gameObject.GetComponent<Gui_Fade>().Can_Fade = true;
				Is_Button = false;
				GameObject.Find("Gui_Button_Play").gameObject.GetComponent<Gui_Texture_Pos_Scale>().Is_Button = false;
				GameObject.Find("Gui_Button_Quit").gameObject.GetComponent<Gui_Texture_Pos_Scale>().Is_Button = false;
				GameObject.Find("Gui_Button_Settings").gameObject.GetComponent<Gui_Texture_Pos_Scale>().Is_Button = false;
				GameObject.Find("Gui_Button_Profile").gameObject.GetComponent<Gui_Texture_Pos_Scale>().Is_Button = false;
				GameObject.Find("Gui_Button_Instagram").gameObject.GetComponent<Gui_Texture_Pos_Scale>().Is_Button = false;
				Can_Click = true;
			//Instagram Logo: We open the web address in browser
			}else if(this.gameObject.name == "Gui_Button_Instagram"){
				// Opens a fixed web address in the system browser; the button stays clickable
				// afterward.
				Application.OpenURL("https://instagram.com/studio.example/");
				Can_Click = true;
			//Quit Button: We show Quit Scene things by fading it.
			}else if(this.gameObject.name == "Gui_Button_Quit"){
				// Locks every main menu control, including this one and the title, then enables
				// the quit prompt with its two buttons and toggles the quit fade. The prompt
				// buttons stay clickable because only Is_Button on the menu items is cleared.
				GameObject.Find("Gui_Button_Profile").GetComponent<Gui_Texture_Pos_Scale>().Is_Button = false;
				GameObject.Find("Gui_Button_About").gameObject.GetComponent<Gui_Texture_Pos_Scale>().Is_Button = false;
				GameObject.Find("Gui_Button_Quit").gameObject.GetComponent<Gui_Texture_Pos_Scale>().Is_Button = false;
				GameObject.Find("Gui_Button_Settings").gameObject.GetComponent<Gui_Texture_Pos_Scale>().Is_Button = false;
				GameObject.Find("Gui_Button_Play").gameObject.GetComponent<Gui_Texture_Pos_Scale>().Is_Button = false;
				GameObject.Find("Gui_Title_Name").gameObject.GetComponent<Gui_Texture_Pos_Scale>().Is_Button = false;
				GameObject.Find("Gui_Button_Instagram").gameObject.GetComponent<Gui_Texture_Pos_Scale>().Is_Button = false;
				GameObject.Find("Gui_Quit_Name").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Quit_Back_To_Menu").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Confirm_Quit").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				Fade_Opacity("Gui_Fade_Quit");
				Can_Click = true;
			//Back Button: We go back to the menu by fading the scene.
			}else if(this.gameObject.name == "Gui_Button_Quit_Back_To_Menu"){
				// Mirror of the quit branch: unlocks the same seven menu objects, hides the quit
				// prompt and calls Fade_Opacity on the same fade again, which reverses its
				// direction.
				GameObject.Find("Gui_Button_Profile").GetComponent<Gui_Texture_Pos_Scale>().Is_Button = true;
				GameObject.Find("Gui_Button_About").gameObject.GetComponent<Gui_Texture_Pos_Scale>().Is_Button = true;
				GameObject.Find("Gui_Button_Quit").gameObject.GetComponent<Gui_Texture_Pos_Scale>().Is_Button = true;
				GameObject.Find("Gui_Button_Settings").gameObject.GetComponent<Gui_Texture_Pos_Scale>().Is_Button = true;
				GameObject.Find("Gui_Button_Play").gameObject.GetComponent<Gui_Texture_Pos_Scale>().Is_Button = true;
				GameObject.Find("Gui_Title_Name").gameObject.GetComponent<Gui_Texture_Pos_Scale>().Is_Button = true;
				GameObject.Find("Gui_Button_Instagram").gameObject.GetComponent<Gui_Texture_Pos_Scale>().Is_Button = true;
				GameObject.Find("Gui_Quit_Name").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;	
				GameObject.Find("Gui_Button_Quit_Back_To_Menu").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Confirm_Quit").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				Fade_Opacity("Gui_Fade_Quit");
				Can_Click = true;
			//Confirm Button: We Exit the game
			}else if(this.gameObject.name == "Gui_Button_Confirm_Quit"){
				// Application.Quit is ignored in the editor, so there the button remains usable
				// once Can_Click is reset.
				Application.Quit();
				Can_Click = true;
			//Back From About: We go back to main menu
			}else if(this.gameObject.name == "Gui_Back_From_About"){
				// Loads the menu scene by name; that scene must be included in the build.
				Application.LoadLevel("Main_Menu");
				Can_Click = true;
			//Profile Button: We have implemented this button to shows the highscores of player.
			//We disable unnessassary things and make the necessary changes
			//We also read the file and fill up the fields
			}else if(this.gameObject.name == "Gui_Button_Profile"){
				// Hides the main menu by disabling whole components rather than just Is_Button, so
				// those textures stop drawing. It shows the seven medal entries, the back button,
				// the score label and the high score text, keeps the medal name hidden until a
				// medal is picked, and then asks File_Read to fill in the profile data.
				this.gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_About").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Quit").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Settings").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Play").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Title_Name").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Back_Light").gameObject.GetComponentInChildren<MeshRenderer>().enabled = false;
				GameObject.Find("Gui_Button_Instagram").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("10Min").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("15Min").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("20Min").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("100K").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("250K").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("500K").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Back_To_Menu_Profile").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Giant_Killer").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Score_Name").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_HighScore").gameObject.GetComponent<Gui_Text_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_HighScore").gameObject.GetComponent<GUIText>().enabled = true;
				GameObject.Find("Gui_Medal_Name").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("File_Reader").GetComponent<File_Read>().Check_Profile();
				Can_Click = true;
			//Back To Menu from Profile: We go back to the menu by disabling
			//things and enable things that we disabled above at the Profile Button	
			}else if(this.gameObject.name == "Gui_Button_Back_To_Menu_Profile"){
				// Reverses the profile branch for every object it touched, except Gui_Medal_Name,
				// which is disabled in both directions. This includes disabling this back button
				// itself and re-enabling the profile button.
				GameObject.Find("Gui_Button_About").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Quit").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Settings").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Profile").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Play").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Title_Name").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Back_Light").gameObject.GetComponentInChildren<MeshRenderer>().enabled = true;
				GameObject.Find("Gui_Button_Instagram").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("10Min").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("15Min").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("20Min").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("100K").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("250K").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("500K").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Back_To_Menu_Profile").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Giant_Killer").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Score_Name").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_HighScore").gameObject.GetComponent<Gui_Text_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_HighScore").gameObject.GetComponent<GUIText>().enabled = false;
				GameObject.Find("Gui_Medal_Name").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				Can_Click = true;
			//Settings Button: We launch the settingss main menu and show
			//things that are necessary
			}else if(this.gameObject.name == "Gui_Button_Settings"){
				// Swaps the main menu for the settings screen the same way the profile branch
				// does. Check_Settings on File_Read runs only after the settings controls are
				// enabled.
				this.gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_About").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Quit").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Profile").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Play").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Title_Name").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Back_Light").gameObject.GetComponentInChildren<MeshRenderer>().enabled = false;
				GameObject.Find("Gui_Button_Instagram").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Settings_Title").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Settings_Menu").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Settings_Language").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Settings_Sensitivity").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Settings_Clear").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Back_To_Menu_Settings").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Confirm_Settings").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("File_Reader").GetComponent<File_Read>().Check_Settings();
				Can_Click = true;
			//Back To Menu Button: We let the user get back to the menu.
			}else if(this.gameObject.name == "Gui_Button_Back_To_Menu_Settings"){
				// Returns to the main menu without calling Save_Settings; it calls Check_Settings
				// on File_Read again instead, so nothing is written to the settings file here.
				GameObject.Find("Gui_Button_Settings").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_About").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Quit").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Profile").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Play").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Title_Name").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Back_Light").gameObject.GetComponentInChildren<MeshRenderer>().enabled = true;
				GameObject.Find("Gui_Button_Instagram").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Settings_Title").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Settings_Menu").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Settings_Language").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Settings_Sensitivity").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Settings_Clear").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Back_To_Menu_Settings").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Confirm_Settings").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("File_Reader").GetComponent<File_Read>().Check_Settings();
				Can_Click = true;
			//Confirm Setting Button: We do the same things as above, but we save the settings too.
			}else if(this.gameObject.name == "Gui_Button_Confirm_Settings"){
				// Makes the same visibility changes as the back branch, then calls Save_Settings,
				// which writes File_Read's current Language and Sensitivity fields.
				GameObject.Find("Gui_Button_Settings").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_About").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Quit").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Profile").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Play").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Title_Name").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Back_Light").gameObject.GetComponentInChildren<MeshRenderer>().enabled = true;
				GameObject.Find("Gui_Button_Instagram").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Settings_Title").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Settings_Menu").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Settings_Language").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Settings_Sensitivity").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Settings_Clear").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Back_To_Menu_Settings").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Confirm_Settings").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				Save_Settings();
				Can_Click = true;
			//Change Language Button: If thisgame is in English it switches to Persian and vice versa
			}else if(this.gameObject.name == "Gui_Button_Settings_Language"){
				// Two-state toggle on Gui_Change_Language: image 1 becomes 2 with Language set to
				// English, and image 2 becomes 1 with Persian. Any other image number changes
				// nothing, though Change_Image still runs. The new value reaches the file only
				// through the confirm button.
				if(this.gameObject.GetComponent<Gui_Change_Language>().Image_Number == 1){
					this.gameObject.GetComponent<Gui_Change_Language>().Image_Number = 2;
					GameObject.Find("File_Reader").GetComponent<File_Read>().Language = "English";
				}else if(this.gameObject.GetComponent<Gui_Change_Language>().Image_Number == 2){
					this.gameObject.GetComponent<Gui_Change_Language>().Image_Number = 1;
					GameObject.Find("File_Reader").GetComponent<File_Read>().Language = "Persian";
				}
				this.gameObject.GetComponent<Gui_Change_Language>().Change_Image();
				Can_Click = true;
			//Change Sensitivity: We change it to Low, Normal, and Hi
			}else if(this.gameObject.name == "Gui_Button_Settings_Sensitivity"){
				// Three-state cycle: image 1 goes to 2 with Normal and value 1, 2 goes to 3 with
				// High and value 2, and 3 goes back to 1 with Low and value 0.5. Save_Settings
				// writes only the Sensitivity string; the numeric value stays in File_Read.
				if(this.gameObject.GetComponent<Gui_Change_Sensitivity>().Image_Number == 1){
					this.gameObject.GetComponent<Gui_Change_Sensitivity>().Image_Number = 2;
					GameObject.Find("File_Reader").GetComponent<File_Read>().Sensitivity_Value = 1;
					GameObject.Find("File_Reader").GetComponent<File_Read>().Sensitivity = "Normal";
				}else if(this.gameObject.GetComponent<Gui_Change_Sensitivity>().Image_Number == 2){
					this.gameObject.GetComponent<Gui_Change_Sensitivity>().Image_Number = 3;
					GameObject.Find("File_Reader").GetComponent<File_Read>().Sensitivity_Value = 2;
					GameObject.Find("File_Reader").GetComponent<File_Read>().Sensitivity = "High";
				}else if(this.gameObject.GetComponent<Gui_Change_Sensitivity>().Image_Number == 3){
					this.gameObject.GetComponent<Gui_Change_Sensitivity>().Image_Number = 1;
					GameObject.Find("File_Reader").GetComponent<File_Read>().Sensitivity_Value = 0.5f;
					GameObject.Find("File_Reader").GetComponent<File_Read>().Sensitivity = "Low";
				}
				this.gameObject.GetComponent<Gui_Change_Sensitivity>().Change_Image();
				Can_Click = true;
			//Clear Highscore Button: We fade the background and ask to confirm clearing the highscores
			}else if(this.gameObject.name == "Gui_Button_Settings_Clear"){
				// Opens a confirmation layer. It toggles the delete fade, enables the prompt with
				// its confirm and back buttons, and clears Is_Button on the five settings
				// controls, including this one, so only the prompt buttons react.
				Fade_Opacity("Gui_Fade_Delete");
				GameObject.Find("Gui_Delete_Record").GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Confirm_Delete").GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Back_To_Settings").GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Settings_Language").GetComponent<Gui_Texture_Pos_Scale>().Is_Button = false;
				GameObject.Find("Gui_Button_Settings_Sensitivity").GetComponent<Gui_Texture_Pos_Scale>().Is_Button = false;	
				GameObject.Find("Gui_Button_Settings_Clear").GetComponent<Gui_Texture_Pos_Scale>().Is_Button = false;	
				GameObject.Find("Gui_Button_Back_To_Menu_Settings").GetComponent<Gui_Texture_Pos_Scale>().Is_Button = false;	
				GameObject.Find("Gui_Button_Confirm_Settings").GetComponent<Gui_Texture_Pos_Scale>().Is_Button = false;	
				Can_Click = true;
			//Delete Back To Settings: We don't clear the highscore.
			}else if(this.gameObject.name == "Gui_Button_Back_To_Settings"){
				// Closes the prompt without touching any file: it toggles the same fade back and
				// restores Is_Button on the five settings controls.
				Fade_Opacity("Gui_Fade_Delete");
				GameObject.Find("Gui_Delete_Record").GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Confirm_Delete").GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Back_To_Settings").GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Settings_Language").GetComponent<Gui_Texture_Pos_Scale>().Is_Button = true;
				GameObject.Find("Gui_Button_Settings_Sensitivity").GetComponent<Gui_Texture_Pos_Scale>().Is_Button = true;	
				GameObject.Find("Gui_Button_Settings_Clear").GetComponent<Gui_Texture_Pos_Scale>().Is_Button = true;	
				GameObject.Find("Gui_Button_Back_To_Menu_Settings").GetComponent<Gui_Texture_Pos_Scale>().Is_Button = true;	
				GameObject.Find("Gui_Button_Confirm_Settings").GetComponent<Gui_Texture_Pos_Scale>().Is_Button = true;	
				Can_Click = true;
			//Delete Confirm: We clear the highscores file, and we go back to settings.
			}else if(this.gameObject.name == "Gui_Button_Confirm_Delete"){
				// Closes the prompt the same way as the back branch, then deletes the record file
				// from the persistent data path. File.Delete does not throw when the file is
				// missing, so confirming with no saved records just proceeds.
				Fade_Opacity("Gui_Fade_Delete");
				GameObject.Find("Gui_Delete_Record").GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Confirm_Delete").GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Back_To_Settings").GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Settings_Language").GetComponent<Gui_Texture_Pos_Scale>().Is_Button = true;
				GameObject.Find("Gui_Button_Settings_Sensitivity").GetComponent<Gui_Texture_Pos_Scale>().Is_Button = true;	
				GameObject.Find("Gui_Button_Settings_Clear").GetComponent<Gui_Texture_Pos_Scale>().Is_Button = true;	
				GameObject.Find("Gui_Button_Back_To_Menu_Settings").GetComponent<Gui_Texture_Pos_Scale>().Is_Button = true;	
				GameObject.Find("Gui_Button_Confirm_Settings").GetComponent<Gui_Texture_Pos_Scale>().Is_Button = true;	
				File.Delete(Application.persistentDataPath + "/Information.RBO");
				Can_Click = true;
			//Pause Button
			}else if(this.gameObject.name == "Gui_Button_Pause"){
				// Calls Pause_Game on the object tagged GameController, shows the three pause
				// buttons and locks the bomb button. Is_Button is cleared after Can_Click, so the
				// pause button stays unclickable until the resume branch sets it true.
				GameObject.FindGameObjectWithTag("GameController").GetComponent<Game_Controller>().Pause_Game();
				GameObject.Find("Gui_Button_Back_To_Menu").GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Resume").GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Help").GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Bomb").GetComponent<Gui_Texture_Pos_Scale>().Is_Button = false;
				Can_Click = true;
				Is_Button = false;
			//Resume Button: We continue the game 
			}else if(this.gameObject.name == "Gui_Button_Resume"){
				// Calls the same Pause_Game method as the pause branch, hides the pause buttons
				// and unlocks the pause and bomb buttons.
				GameObject.FindGameObjectWithTag("GameController").GetComponent<Game_Controller>().Pause_Game();
				GameObject.Find("Gui_Button_Back_To_Menu").GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Resume").GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Help").GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Pause").GetComponent<Gui_Texture_Pos_Scale>().Is_Button = true;
				GameObject.Find("Gui_Button_Bomb").GetComponent<Gui_Texture_Pos_Scale>().Is_Button = true;
				Can_Click = true;
			//Back To Menu Button In Game: We go back to Main Manu
			}else if(this.gameObject.name == "Gui_Button_Back_To_Menu"){
				// Time.timeScale is global and survives scene loads, so it is set back to 1 here,
				// and any leftover object named Game_Over_Check_Profile(Clone) is destroyed.
				Application.LoadLevel("Main_Menu");
				Time.timeScale = 1;
				// GameObject.Find returns null when nothing matches, and a null Unity object
				// converts to false, so Destroy runs only when the clone exists.
				if(GameObject.Find("Game_Over_Check_Profile(Clone)")){
					Destroy(GameObject.Find("Game_Over_Check_Profile(Clone)"));
				}
				Can_Click = true;
			//Help Button: We Help the gamer
			}else if(this.gameObject.name == "Gui_Button_Help"){
				// Shows the help page set, resets it to page 1 and redraws it, then hides the
				// pause buttons.
				GameObject.Find("Gui_Help_Title").GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Help_Images").GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Backward").GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Forward").GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Back_To_Pause").GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Help_Images").GetComponent<Change_Help_Images>().Image_Number = 1;
				GameObject.Find("Gui_Help_Images").GetComponent<Change_Help_Images>().Change_Image();
				GameObject.Find("Gui_Button_Back_To_Menu").GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Resume").GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Help").GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				Can_Click = true;
			//Forward and Backward Help
			}else if(this.gameObject.name == "Gui_Button_Backward"){
				// Steps to the previous help page, wrapping from page 1 to page 8; pressing it on
				// page 1 shows page 8.
				if(GameObject.Find("Gui_Help_Images").GetComponent<Change_Help_Images>().Image_Number > 1){
					GameObject.Find("Gui_Help_Images").GetComponent<Change_Help_Images>().Image_Number -= 1;
				}else{
					GameObject.Find("Gui_Help_Images").GetComponent<Change_Help_Images>().Image_Number = 8;
				}
				GameObject.Find("Gui_Help_Images").GetComponent<Change_Help_Images>().Change_Image();
				Can_Click = true;
			}else if(this.gameObject.name == "Gui_Button_Forward"){
				// Steps to the next page, wrapping from 8 back to 1, so the pages always stay
				// within 1 to 8.
				if(GameObject.Find("Gui_Help_Images").GetComponent<Change_Help_Images>().Image_Number < 8){
					GameObject.Find("Gui_Help_Images").GetComponent<Change_Help_Images>().Image_Number += 1;
				}else{
					GameObject.Find("Gui_Help_Images").GetComponent<Change_Help_Images>().Image_Number = 1;
				}
				GameObject.Find("Gui_Help_Images").GetComponent<Change_Help_Images>().Change_Image();
				Can_Click = true;
			//Back To Pause Button in Help Scene
			}else if(this.gameObject.name == "Gui_Button_Back_To_Pause"){
				// Hides the help page set and shows the pause buttons again, reversing the help
				// branch.
				GameObject.Find("Gui_Help_Title").GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Help_Images").GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Backward").GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Forward").GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Back_To_Pause").GetComponent<Gui_Texture_Pos_Scale>().enabled = false;
				GameObject.Find("Gui_Button_Back_To_Menu").GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Resume").GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				GameObject.Find("Gui_Button_Help").GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				Can_Click = true;
			//We show the medal name of the highscore chosen in profile
			}else if(this.gameObject.name == "10Min"){
					// Each medal entry passes its own object name to Choose_Name, then shows the
					// medal name texture that the profile branch kept hidden.
					GameObject.Find("Gui_Medal_Name").gameObject.GetComponent<Gui_Medal_Name>().Choose_Name("10Min");
					GameObject.Find("Gui_Medal_Name").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				Can_Click = true;
			}else if(this.gameObject.name == "15Min"){
					GameObject.Find("Gui_Medal_Name").gameObject.GetComponent<Gui_Medal_Name>().Choose_Name("15Min");
					GameObject.Find("Gui_Medal_Name").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				Can_Click = true;
			}else if(this.gameObject.name == "20Min"){
					GameObject.Find("Gui_Medal_Name").gameObject.GetComponent<Gui_Medal_Name>().Choose_Name("20Min");
					GameObject.Find("Gui_Medal_Name").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				Can_Click = true;
			}else if(this.gameObject.name == "100K"){
					GameObject.Find("Gui_Medal_Name").gameObject.GetComponent<Gui_Medal_Name>().Choose_Name("100K");
					GameObject.Find("Gui_Medal_Name").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				Can_Click = true;
			}else if(this.gameObject.name == "250K"){
					GameObject.Find("Gui_Medal_Name").gameObject.GetComponent<Gui_Medal_Name>().Choose_Name("250K");
					GameObject.Find("Gui_Medal_Name").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				Can_Click = true;
			}else if(this.gameObject.name == "500K"){
					GameObject.Find("Gui_Medal_Name").gameObject.GetComponent<Gui_Medal_Name>().Choose_Name("500K");
					GameObject.Find("Gui_Medal_Name").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				Can_Click = true;
			}else if(this.gameObject.name == "Giant_Killer"){
					GameObject.Find("Gui_Medal_Name").gameObject.GetComponent<Gui_Medal_Name>().Choose_Name("Giant_Killer");
					GameObject.Find("Gui_Medal_Name").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled = true;
				Can_Click = true;
			}
		}

		//This block of code is for Animating the Buttons
		if(Is_Button && Play_Animation){
			// One animation step per OnGUI call. Growing adds 4 to the width and 2 to the height
			// and moves Pos.x left by 2, so the rectangle widens evenly about its horizontal
			// center. Example: a width of 60 aims for 100 and takes 10 steps to get there, with
			// the height going from 20 to 40, Pos.x falling by 20 and Pos.y rising by 10. The
			// shrink phase then undoes the same 10 steps.
			if(Change_Direction == false){
				if(Size.x < Target_Size){
					Size.x += 4;
					Pos.x -= 2;
					Size.y += 2;
					Pos.y += 1;
				}else{
					// The grow target is hit exactly because it lies 40 above the starting width
					// and each step adds 4. The phase then flips, and the new target becomes the
					// rest width.
					Target_Size = Temp_Size.x;
					Change_Direction = true;
				}
			}else if(Change_Direction == true){
				// Shrinking stops once the width is no longer above the rest width. Play_Animation
				// then goes false, which lets the action dispatch run on the next OnGUI call. This
				// block only runs while Is_Button is true, so an animation finishes only if the
				// object stays a button.
				if(Size.x > Target_Size){
					Size.x -= 4;
					Pos.x += 2;
					Size.y -= 2;
					Pos.y -= 1;
				}else{
					Play_Animation = false;
				}
			}
		}
	}
	//This function sets Buttons position to the Orginal Position
	private void Set_Orginal_Pos(){
		// Copies the rest values captured in Start back into Size and Pos; the bomb and play
		// branches call it after the animation.
		Size.x = Temp_Size.x;
		Size.y = Temp_Size.y;
		Pos.x = Temp_Pos.x;
		Pos.y = Temp_Pos.y;
	}
	//Fading Opacity is about to change alpha of the Gui
	private void Fade_Opacity(string Name){
		// Flips a Gui_Fade between its two directions by swapping Initial_Opacity and
		// Value_To_Fade. Example: fading out with Initial_Opacity 0.6 and Value_To_Fade 0 becomes
		// fading in with Value_To_Fade 0.6 and Initial_Opacity 0, and the next call swaps them
		// back. When Fade_In and Fade_Out are equal, neither branch runs and only Can_Fade is set.
		if(GameObject.Find(Name).gameObject.GetComponent<Gui_Fade>().Fade_In == false && GameObject.Find(Name).gameObject.GetComponent<Gui_Fade>().Fade_Out == true){
			GameObject.Find(Name).gameObject.GetComponent<Gui_Fade>().Fade_Out = false;
			GameObject.Find(Name).gameObject.GetComponent<Gui_Fade>().Fade_In = true;
			GameObject.Find(Name).gameObject.GetComponent<Gui_Fade>().Value_To_Fade = GameObject.Find(Name).gameObject.GetComponent<Gui_Fade>().Initial_Opacity;
			GameObject.Find(Name).gameObject.GetComponent<Gui_Fade>().Initial_Opacity = 0;
		}else if(GameObject.Find(Name).gameObject.GetComponent<Gui_Fade>().Fade_In == true && GameObject.Find(Name).gameObject.GetComponent<Gui_Fade>().Fade_Out == false){
			GameObject.Find(Name).gameObject.GetComponent<Gui_Fade>().Fade_In = false;
			GameObject.Find(Name).gameObject.GetComponent<Gui_Fade>().Fade_Out = true;
			GameObject.Find(Name).gameObject.GetComponent<Gui_Fade>().Initial_Opacity = GameObject.Find(Name).gameObject.GetComponent<Gui_Fade>().Value_To_Fade;
			GameObject.Find(Name).gameObject.GetComponent<Gui_Fade>().Value_To_Fade = 0;
		}
		// Starts the fade in whichever direction is now set. The named object must exist, since
		// every access repeats GameObject.Find by name.
		GameObject.Find(Name).gameObject.GetComponent<Gui_Fade>().Can_Fade = true;
	}
	//Save the current settings to the settings file
	private void Save_Settings(){
		// File.WriteAllLines creates or overwrites the file, putting the language on line one and
		// the sensitivity on line two.
		string Path = Application.persistentDataPath + "/Settings.RBO";
		string[] Settings_List = new string[2];
		Settings_List[0] = GameObject.Find("File_Reader").GetComponent<File_Read>().Language;
		Settings_List[1] = GameObject.Find("File_Reader").GetComponent<File_Read>().Sensitivity;
		File.WriteAllLines(Path, Settings_List);
	}
}
