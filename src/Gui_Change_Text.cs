/*
 * Every frame, sets this object's GUIText font to the Persian or English font to match
 * File_Read.Language; any other language keeps the current font.
 */
using UnityEngine;

public class Gui_Change_Text : MonoBehaviour {
	
	public Font Persian;
	public Font English;

	void Start () {
	
	}
	
	void Update () {

		if (GameObject.Find("File_Reader").GetComponent<File_Read>().Language == "Persian") {
			gameObject.GetComponent<GUIText>().font = Persian;
		} else if (GameObject.Find("File_Reader").GetComponent<File_Read>().Language == "English") {
			gameObject.GetComponent<GUIText>().font = English;
		}
	}
}
