/*
 * Adds 0.004 to the progress bar's value each frame, so it reaches 1 after about 250 frames and
 * then loads the In_Game scene.
 */
using UnityEngine;

public class Gui_Loading : MonoBehaviour {
	
	void Start () {
	
	}
	
	void Update () {

		gameObject.GetComponent<Progress_Bar>().Variable_To_Display += 0.004f;

		if (gameObject.GetComponent<Progress_Bar>().Variable_To_Display >= 1f) {
			Application.LoadLevel("In_Game");
		}
	}
}
