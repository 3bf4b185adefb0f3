/*
 * Shows Normal_Tex when Change_Texture gets true and Shadow_Tex when it gets false, on this
 * object's Gui_Texture_Pos_Scale.
 */
using UnityEngine;

public class Gui_Medal_Texture : MonoBehaviour {

	public Texture2D Normal_Tex;
	public Texture2D Shadow_Tex;

	void Start () {
	
	}
	
	void Update () {
	
	}

	public void Change_Texture(bool State) {
		if (State) {
			gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = Normal_Tex;
		} else if (State == false) {
			gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = Shadow_Tex;
		}
	}
}
