/*
 * Every frame, shows the Persian or English title texture to match File_Read.Language.
 */
using UnityEngine;

public class Gui_Change_Title : MonoBehaviour {

	public Texture2D Title_Per;
	public Texture2D Title_En;

	void Start () {
	
	}
	
	void Update () {
	
		if (GameObject.Find("File_Reader").GetComponent<File_Read>().Language == "Persian") {

			// If the object has both components, only Gui_Texture_Pos_Scale is updated; Gui_Fade
			// is used only when the first is absent.
			if (gameObject.GetComponent<Gui_Texture_Pos_Scale>()) {
				gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = Title_Per;
			} else if (gameObject.GetComponent<Gui_Fade>()) {
				gameObject.GetComponent<Gui_Fade>().Tex = Title_Per;
			}
	
		} else if (GameObject.Find("File_Reader").GetComponent<File_Read>().Language == "English") {

			if (gameObject.GetComponent<Gui_Texture_Pos_Scale>()) {
				gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = Title_En;
			} else if (gameObject.GetComponent<Gui_Fade>()) {
				gameObject.GetComponent<Gui_Fade>().Tex = Title_En;
			}
	
		}

	}
}
