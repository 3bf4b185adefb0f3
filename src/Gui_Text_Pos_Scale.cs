/*
 * Keeps this GUIText's offset and font size scaled from a 1366 by 597 reference screen, and
 * updates them only when the screen size changes.
 */
using UnityEngine;

public class Gui_Text_Pos_Scale : MonoBehaviour {


	public Vector2 Pos = new Vector2(0, 0);
	public Vector2 Size = new Vector2(60, 20);
	private float Ratio_X;
	private float Ratio_Y;
	
	private float Temp_Screen_Width;
	private float Temp_Screen_Height;

	private int Font_Size;
	
	void Start () {
		
		Temp_Screen_Width = 0;
		Temp_Screen_Height = 0;

		// The base font size is stored once, so each rescale starts from it and repeated resizes
		// do not compound.
		Font_Size = guiText.fontSize;
		
	}

	void Update () {
		
		if (Temp_Screen_Width != Screen.width || Temp_Screen_Height != Screen.height) {

			Ratio_X = Screen.width / 1366f;
			Ratio_Y = Screen.height / 597f;

			guiText.pixelOffset = new Vector2(Pos.x * Ratio_X, Pos.y * Ratio_Y);

			// The font follows the width ratio only: a 683 wide screen turns 20 into 10.
			guiText.fontSize = Mathf.RoundToInt(Font_Size * Ratio_X);
		

			Temp_Screen_Width = Screen.width;
			Temp_Screen_Height = Screen.height;

		}

	}

}
