/*
 * Moves this object's drawn position up by 0.5 units every frame, so the speed depends on frame
 * rate; once Credits_Prat3 passes y -715, the Main_Menu scene loads.
 */
using UnityEngine;

public class Gui_Credits : MonoBehaviour {
	
	void Start () {
	
	}

	void Update () {

		gameObject.GetComponent<Gui_Texture_Pos_Scale>().Pos.y -= 0.5f;

		if ((gameObject.name == "Credits_Prat3") && (gameObject.GetComponent<Gui_Texture_Pos_Scale>().Pos.y < -715f)) {
			Application.LoadLevel("Main_Menu");
		}

	}
}
