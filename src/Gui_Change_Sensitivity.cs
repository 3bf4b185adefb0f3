/*
 * Shows one of three sensitivity textures, chosen by Image_Number, in the current language.
 */
using UnityEngine;

public class Gui_Change_Sensitivity : MonoBehaviour {
	
	public Texture2D Low;
	public Texture2D Normal;
	public Texture2D High;
	public Texture2D Low_En;
	public Texture2D Normal_En;
	public Texture2D High_En;
	public int Image_Number = 1;
	
	void Start () {
	
	}

	/// <summary>
	/// Reapplies the image every frame, so a change to File_Read.Language shows up without a call
	/// to Change_Image.
	/// </summary>
	public void Update () {
		Change_Image();
	}

	public void Change_Image () {
		// Image_Number 1 to 3 means Low, Normal and High. A language other than Persian or English
		// leaves the texture unchanged.
		if (GameObject.Find("File_Reader").GetComponent<File_Read>().Language == "Persian") {
			if (Image_Number == 1) {
				gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = Low;
			} else if (Image_Number == 2) {
				gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = Normal;
			} else if (Image_Number == 3) {
				gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = High;
			}
		} else if (GameObject.Find("File_Reader").GetComponent<File_Read>().Language == "English") {
			if (Image_Number == 1) {
				gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = Low_En;
			} else if (Image_Number == 2) {
				gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = Normal_En;
			} else if (Image_Number == 3) {
				gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = High_En;
			}
		}
	}
}
