/*
 * Holds a Persian and an English name texture for each of the seven medals, and shows the one
 * matching a medal key on this object's Gui_Texture_Pos_Scale.
 */
using UnityEngine;

public class Gui_Medal_Name : MonoBehaviour {

	public Texture2D Min10;
	public Texture2D Min15;
	public Texture2D Min20;
	public Texture2D K100;
	public Texture2D K250;
	public Texture2D K500;
	public Texture2D Giant_Killer;
	public Texture2D Min10_En;
	public Texture2D Min15_En;
	public Texture2D Min20_En;
	public Texture2D K100_En;
	public Texture2D K250_En;
	public Texture2D K500_En;
	public Texture2D Giant_Killer_En;

	void Start () {
	
	}
	
	void Update () {
	
	}

	/// <summary>
	/// Choose uses the same keys as the medal object names in File_Read: "10Min", "15Min", "20Min",
	/// "100K", "250K", "500K" and "Giant_Killer". The language is read from the File_Reader object
	/// at the time of the call, so a later language change does not update a name already shown. An
	/// unknown key, or a language other than Persian or English, leaves the texture as it was.
	/// </summary>
	public void Choose_Name (string Choose) {
		if (GameObject.Find("File_Reader").GetComponent<File_Read>().Language == "Persian") {
			if (Choose == "10Min") {
				gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = Min10;
			} else if (Choose == "15Min") {
				gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = Min15;
			} else if (Choose == "20Min") {
				gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = Min20;
			} else if (Choose == "100K") {
				gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = K100;
			} else if (Choose == "250K") {
				gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = K250;
			} else if (Choose == "500K") {
				gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = K500;
			} else if (Choose == "Giant_Killer") {
				gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = Giant_Killer;
			}
		} else if (GameObject.Find("File_Reader").GetComponent<File_Read>().Language == "English") {
			if (Choose == "10Min") {
				gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = Min10_En;
			} else if (Choose == "15Min") {
				gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = Min15_En;
			} else if (Choose == "20Min") {
				gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = Min20_En;
			} else if (Choose == "100K") {
				gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = K100_En;
			} else if (Choose == "250K") {
				gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = K250_En;
			} else if (Choose == "500K") {
				gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = K500_En;
			} else if (Choose == "Giant_Killer") {
				gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = Giant_Killer_En;
			}
		}
	}
}
