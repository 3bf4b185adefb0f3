/*
 * Draws a texture in OnGUI at a position and size given for a 1366 by 597 reference screen. It can
 * fade the texture's alpha in toward Value_To_Fade or out toward 0. At the end of certain fade-ins
 * it lowers music and loads another scene, chosen by this object's name.
 */
using UnityEngine;

public class Gui_Fade : MonoBehaviour {
	
	public Texture2D Tex;
	public int Depth;
	public float Value_To_Fade;
	public float Fade_Rate;
	public float Initial_Opacity;

	public Vector2 Pos = new Vector2(0, 0);
	public Vector2 Size = new Vector2(60, 20);

	private float Ratio_X;
	private float Ratio_Y;
	
	private float Temp_Screen_Width;
	private float Temp_Screen_Height;

	private Vector2 Temp_Size = new Vector2(0, 0);
	private Vector2 Temp_Pos = new Vector2(0, 0);

	public bool Can_Fade;
	public bool Fade_In;
	public bool Fade_Out;
	private float Fade_Value;
	
	void Start () {

		Temp_Screen_Height = 0;
		Temp_Screen_Width = 0;
		
		Temp_Size.x = Size.x;
		Temp_Size.y = Size.y;
		
		Temp_Pos.x = Pos.x;
		Temp_Pos.y = Pos.y;

		// Fade_Value starts at 0 for a fade-in, or at Initial_Opacity for a fade-out that targets
		// 0. Flags changed later do not reset it.
		if (Fade_In) {
			Fade_Value = 0f;
		} else if (Fade_Out) {
			Fade_Value = Initial_Opacity;
			Value_To_Fade = 0f;
		}
		
	}

	void Update () {
		
		if (Temp_Screen_Width != Screen.width || Temp_Screen_Height != Screen.height) {

			// A 683 by 597 screen gives Ratio_X 0.5 and Ratio_Y 1, halving widths only. The ratios
			// are recomputed only when the screen size changes.
			Ratio_X = Screen.width / 1366f;
			Ratio_Y = Screen.height / 597f;

			Temp_Screen_Width = Screen.width;
			Temp_Screen_Height = Screen.height;

		}

	}

	void OnGUI () {

		Rect Temp_Rect = new Rect(Pos.x * Ratio_X, Pos.y * Ratio_Y, Size.x * Ratio_X, Size.y * Ratio_Y);
		Color temp_colour = GUI.color;

		if (Can_Fade) {

			if (Fade_In) {

				if (Fade_Value < Value_To_Fade) {

					// Fade_Rate is added on every OnGUI call, which can happen more than once per
					// frame, so the speed follows GUI events rather than time.
					Fade_Value += Fade_Rate;

					if ((gameObject.name == "Gui_Fade_Start") || (gameObject.name == "Gui_Fade_About")) {
						GameObject.Find ("Main_Menu_Music").GetComponent<AudioSource>().volume -= 0.005f;
					} else if (gameObject.name == "Gui_Fade_Game_Over") {
						GameObject.Find ("Music_Player").GetComponent<AudioSource>().volume -= 0.005f;
					}

				} else {
					
					// Scene loads happen only after the alpha has reached Value_To_Fade, and only
					// for these three object names.
					if (gameObject.name == "Gui_Fade_Start") {
						Application.LoadLevel("Loading");
					} else if (gameObject.name == "Gui_Fade_About") {
						Application.LoadLevel("About");
					} else if (gameObject.name == "Gui_CALDADOR_Logo") {
						Application.LoadLevel("Main_Menu");
					}				
				
				}
				
			} else if (Fade_Out) {
				
				if (Fade_Value > Value_To_Fade) {
					Fade_Value -= Fade_Rate;
				} 
				
			}			

			temp_colour.a = Fade_Value;

		} else {
			// Without Can_Fade, the texture is drawn at a fixed Initial_Opacity.
			temp_colour.a = Initial_Opacity;
		}

		GUI.color = temp_colour;
		GUI.DrawTexture(Temp_Rect, Tex);		
		GUI.depth = Depth;

	}

}
