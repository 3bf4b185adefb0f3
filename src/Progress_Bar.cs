/*
 * Draws a horizontal bar with immediate-mode GUI and fills the share of it given by Bar_Display.
 * Position and size are laid out for a 1366×597 reference screen and scaled to the actual one.
 */
using UnityEngine;

public class Progress_Bar : MonoBehaviour {
	
	public float Bar_Display;
	public float Variable_To_Display;
	
	public Texture2D Empty_Tex;
	public Texture2D Full_Tex;
	
	public Vector2 Pos = new Vector2(20,40);
	public Vector2 Size = new Vector2(60,20);
	
	public int Depth;
	private float Ratio_X;
	private float Ratio_Y;
	private float Temp_Screen_Width;
	private float Temp_Screen_Height;
	
	void Start () {
		// Zero sizes force OnGUI to compute the ratios on its first call.
		Temp_Screen_Height = 0;
		Temp_Screen_Width = 0;
	}
	
	void OnGUI() {
		// The ratios are recomputed only when the screen size changes. Example: 683×597 gives 0.5
		// and 1, so Pos (20,40) becomes (10,40).
		if (Screen.width != Temp_Screen_Width || Screen.height != Temp_Screen_Height) {
			Ratio_X = (float)Screen.width/1366;
			Ratio_Y = (float)Screen.height/597;
			Temp_Screen_Width = Screen.width;
			Temp_Screen_Height = Screen.height;
		}
		//draw the background:
		GUI.BeginGroup(new Rect(Pos.x * Ratio_X,Pos.y* Ratio_Y,Size.x * Ratio_X,Size.y * Ratio_Y));
		GUI.DrawTexture(new Rect(0,0,Size.x* Ratio_X,Size.y* Ratio_Y),Empty_Tex);

		//draw the filled-in part:
		GUI.BeginGroup(new Rect(0,0,Size.x* Ratio_X * Bar_Display,Size.y* Ratio_Y));
		GUI.DrawTexture(new Rect(0,0,Size.x* Ratio_X,Size.y* Ratio_Y),Full_Tex);
		GUI.EndGroup();
		
		GUI.EndGroup();
		GUI.depth = Depth;
	}
	
	void Update() {
		// Copied each frame; 0 shows only the empty texture and 1 shows the full one.
		Bar_Display = Variable_To_Display;
	}
}
