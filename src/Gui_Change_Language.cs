/*
 * Shows the Persian texture on this object's Gui_Texture_Pos_Scale for Image_Number 1 and the
 * English texture for 2; other numbers change nothing.
 */
using UnityEngine;

public class Gui_Change_Language : MonoBehaviour {

	public Texture2D Persian;
	public Texture2D English;
	public int Image_Number = 1;

	void Start () {
	
	}

	public void Change_Image () {
		if (Image_Number == 1) {
			gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = Persian;
		} else if (Image_Number == 2) {
			gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = English;
		}
	}
}
