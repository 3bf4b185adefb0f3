/*
 * Loads the language and sensitivity settings and the saved score and medal flags from text files
 * in the persistent data folder. Values that are missing or invalid fall back to defaults. The
 * loaded values are pushed into whichever menu widgets exist in the current scene. Language,
 * Sensitivity and Sensitivity_Value stay on this object for other scripts to read.
 */
using UnityEngine;
using System.IO;

public class File_Read : MonoBehaviour {
	
	public string Language;
	public string Sensitivity;
	public float Sensitivity_Value;

	void Start () {
		// Keeps this object alive across scene loads; other scripts find it by the name
		// "File_Reader" every frame and read Language from it.
		DontDestroyOnLoad(gameObject);
		Check_Settings();
		Check_Profile();
	}

	void Update () {
	
	}	

	public void Check_Settings () {

		string Temp_Language = "Persian";
		string Temp_Sensitivity = "Normal";
		string path = Application.persistentDataPath + "/Settings.RBO";
		// This array is replaced by ReadAllLines, so its length of 2 does not guard anything. A
		// one-line file throws on index 1, and the catch resets both values.
		string[] Temp_String = new string[2];

		if (File.Exists(path)) {

			Temp_String = File.ReadAllLines(path);

			try {

				// Any other text, such as "english" in lower case, falls back to Persian because
				// the comparison is exact.
				if ((Temp_String[0] == "Persian") || (Temp_String[0] == "English")) {
					Temp_Language = Temp_String[0];
				} else {
					Temp_Language = "Persian";
				}

				if ((Temp_String[1] == "Low") || (Temp_String[1] == "Normal") || (Temp_String[1] == "High")) {
					Temp_Sensitivity = Temp_String[1];
				} else {
					Temp_Sensitivity = "Normal";
				}

			}

			catch {
				
				Temp_Language = "Persian";
				Temp_Sensitivity = "Normal";
				
			}

		}

		// The settings buttons exist only in the settings scene, so elsewhere only the fields
		// below are set. The sensitivity button is looked up inside this check and must exist
		// whenever the language button does.
		if (GameObject.Find("Gui_Button_Settings_Language")) {

			if (Temp_Language == "Persian") {
				GameObject.Find("Gui_Button_Settings_Language").GetComponent<Gui_Change_Language>().Image_Number = 1;
			} else if (Temp_Language == "English") {
				GameObject.Find("Gui_Button_Settings_Language").GetComponent<Gui_Change_Language>().Image_Number = 2;
			}

			GameObject.Find("Gui_Button_Settings_Language").GetComponent<Gui_Change_Language>().Change_Image();

			if (Temp_Sensitivity == "Low") {
				GameObject.Find("Gui_Button_Settings_Sensitivity").GetComponent<Gui_Change_Sensitivity>().Image_Number = 1;
			} else if (Temp_Sensitivity == "Normal") {
				GameObject.Find("Gui_Button_Settings_Sensitivity").GetComponent<Gui_Change_Sensitivity>().Image_Number = 2;
			} else if (Temp_Sensitivity == "High") {
				GameObject.Find("Gui_Button_Settings_Sensitivity").GetComponent<Gui_Change_Sensitivity>().Image_Number = 3;			
			}

			GameObject.Find("Gui_Button_Settings_Sensitivity").GetComponent<Gui_Change_Sensitivity>().Change_Image();

		}

		Language = Temp_Language;
		Sensitivity = Temp_Sensitivity;

		// Maps the sensitivity level to a multiplier: Low gives 0.5, Normal gives 1 and High gives
		// 2.
		if (Temp_Sensitivity == "Low") {
			Sensitivity_Value = 0.5f;
		} else if (Temp_Sensitivity == "Normal") {
			Sensitivity_Value = 1f;
		} else if (Temp_Sensitivity == "High") {
			Sensitivity_Value = 2f;
		}

	}

	public void Check_Profile () {

		double Temp_Score = 0f;

		bool Temp_10Min = false;
		bool Temp_15Min = false;
		bool Temp_20Min = false;
		bool Temp_100K = false;
		bool Temp_250K = false;
		bool Temp_500K = false;
		bool Temp_Giant_Killer = false;

		string path = Application.persistentDataPath + "/Information.RBO";
		string[] Temp_String = new string[8];
	
		if (File.Exists(path)) {

			Temp_String = File.ReadAllLines(path);

			try {

				Temp_Score = double.Parse(Temp_String[0]);

				Temp_10Min = bool.Parse (Temp_String[1]);
				Temp_15Min = bool.Parse (Temp_String[2]);
				Temp_20Min = bool.Parse (Temp_String[3]);
				Temp_100K = bool.Parse (Temp_String[4]);
				Temp_250K = bool.Parse (Temp_String[5]);
				Temp_500K = bool.Parse (Temp_String[6]);
				Temp_Giant_Killer = bool.Parse (Temp_String[7]);

			}

			catch {
			
				Temp_Score = 0f;
	
				Temp_10Min = false;
				Temp_15Min = false;
				Temp_20Min = false;
				Temp_100K = false;
				Temp_250K = false;
				Temp_500K = false;
				Temp_Giant_Killer = false;

			}

		}

		// Each medal object is optional. A true flag shows its Normal_Tex and a false flag shows
		// its Shadow_Tex.
		if (GameObject.Find ("10Min")) {

			if (Temp_10Min == true) {
				GameObject.Find("10Min").GetComponent<Gui_Medal_Texture>().Change_Texture(true);
			} else if (Temp_10Min == false) {
				GameObject.Find("10Min").GetComponent<Gui_Medal_Texture>().Change_Texture(false);
			}

        }
        
		if (GameObject.Find ("15Min")) {
		
			if (Temp_15Min == true) {
				GameObject.Find("15Min").GetComponent<Gui_Medal_Texture>().Change_Texture(true);
			} else if (Temp_15Min == false) {
				GameObject.Find("15Min").GetComponent<Gui_Medal_Texture>().Change_Texture(false);
			}
		
		}
		
		if (GameObject.Find ("20Min")) {
		
			if (Temp_20Min == true) {
				GameObject.Find("20Min").GetComponent<Gui_Medal_Texture>().Change_Texture(true);
			} else if (Temp_20Min == false) {
				GameObject.Find("20Min").GetComponent<Gui_Medal_Texture>().Change_Texture(false);
			}
		
		}
		
		if (GameObject.Find ("100K")) {
		
			if (Temp_100K == true) {
				GameObject.Find("100K").GetComponent<Gui_Medal_Texture>().Change_Texture(true);
			} else if (Temp_100K == false) {
				GameObject.Find("100K").GetComponent<Gui_Medal_Texture>().Change_Texture(false);
			}
		
		}
		
		if (GameObject.Find ("250K")) {
		
			if (Temp_250K == true) {
				GameObject.Find("250K").GetComponent<Gui_Medal_Texture>().Change_Texture(true);
			} else if (Temp_250K == false) {
				GameObject.Find("250K").GetComponent<Gui_Medal_Texture>().Change_Texture(false);
			}
		
		}
		
		if (GameObject.Find ("500K")) {
		
			if (Temp_500K == true) {
				GameObject.Find("500K").GetComponent<Gui_Medal_Texture>().Change_Texture(true);
			} else if (Temp_500K == false) {
				GameObject.Find("500K").GetComponent<Gui_Medal_Texture>().Change_Texture(false);
			}
		
		}

		if (GameObject.Find ("Giant_Killer")) {
		
			if (Temp_Giant_Killer == true) {
				GameObject.Find("Giant_Killer").GetComponent<Gui_Medal_Texture>().Change_Texture(true);
			} else if (Temp_Giant_Killer == false) {
				GameObject.Find("Giant_Killer").GetComponent<Gui_Medal_Texture>().Change_Texture(false);
			}
		
		}
		
		// The score is shown through double.ToString, so a stored 1500 appears as "1500".
		if (GameObject.Find ("Gui_HighScore")) {
			GameObject.Find("Gui_HighScore").GetComponent<GUIText>().text = Temp_Score.ToString();
        }

	}

}
