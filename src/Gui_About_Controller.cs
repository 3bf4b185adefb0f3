/*
 * Plays the About scene as a timed chain of steps, one per Update once Time.time passes
 * Time_Delay. The logo fades in and out, then three names fade in and out, and finally the credit
 * strips start scrolling. Each step enables or reconfigures a Gui_Fade on a named object, sets the
 * next delay and hands over to the next flag.
 */
using UnityEngine;

public class Gui_About_Controller : MonoBehaviour {

	/// <summary>
	/// These flags act as a state machine where only one is true at a time; the else-if chain runs
	/// just the first true one.
	/// </summary>
	private bool Show_CALDADOR_Logo = true;
	private bool Hide_CALDADOR_Logo = false;
	private bool Show_Taldatra_Name = false;
	private bool Hide_Taldatra_Name = false;
	private bool Show_Welmevia_Name = false;
	private bool Hide_Welmevia_Name = false;
	private bool Show_Ribbo_Name = false;
	private bool Hide_Ribbo_Name = false;
	private bool Scroll_Names = false;
	private float Time_Delay = 1f;


	void Start () {
		// Start turns the 1 second delay into an absolute time. From a start near 0, the steps
		// fire at about 1, 2.5, 4, 4.5, 6, 6.5, 8, 9.5 and 11 seconds.
		Time_Delay += Time.time;
	}

	void Update () {
	
		if (Time.time > Time_Delay) {

			if (Show_CALDADOR_Logo) {

				GameObject.Find("CALDADOR_Logo").GetComponent<Gui_Fade>().enabled = true;
                Time_Delay = Time.time + 1.5f;
				Show_CALDADOR_Logo = false;
                Hide_CALDADOR_Logo = true;

            } else if (Hide_CALDADOR_Logo) {

				// Fades out from the opacity that was the fade-in target down to 0 by switching
				// the same Gui_Fade from Fade_In to Fade_Out.
				GameObject.Find("CALDADOR_Logo").GetComponent<Gui_Fade>().Initial_Opacity = GameObject.Find("CALDADOR_Logo").GetComponent<Gui_Fade>().Value_To_Fade;
				GameObject.Find("CALDADOR_Logo").GetComponent<Gui_Fade>().Value_To_Fade = 0f;
				GameObject.Find("CALDADOR_Logo").GetComponent<Gui_Fade>().Fade_In = false;
				GameObject.Find("CALDADOR_Logo").GetComponent<Gui_Fade>().Fade_Out = true;

				Time_Delay = Time.time + 1.5f;
				Hide_CALDADOR_Logo = false;
				Show_Taldatra_Name = true;

			} else if (Show_Taldatra_Name) {

				GameObject.Find("Taldatra_Name").GetComponent<Gui_Fade>().enabled = true;
				Time_Delay = Time.time + 0.5f;
				Show_Taldatra_Name = false;
				Show_Welmevia_Name = true;
			
			} else if (Show_Welmevia_Name) {

				GameObject.Find("Welmevia_Name").GetComponent<Gui_Fade>().enabled = true;
				Time_Delay = Time.time + 1.5f;
				Show_Welmevia_Name = false;
				Hide_Taldatra_Name = true;
			
			} else if (Hide_Taldatra_Name) {

				GameObject.Find("Taldatra_Name").GetComponent<Gui_Fade>().Initial_Opacity = GameObject.Find("Taldatra_Name").GetComponent<Gui_Fade>().Value_To_Fade;
				GameObject.Find("Taldatra_Name").GetComponent<Gui_Fade>().Value_To_Fade = 0f;
				GameObject.Find("Taldatra_Name").GetComponent<Gui_Fade>().Fade_In = false;
				GameObject.Find("Taldatra_Name").GetComponent<Gui_Fade>().Fade_Out = true;

				Time_Delay = Time.time + 0.5f;
				Hide_Taldatra_Name = false;
				Hide_Welmevia_Name = true;
			
			} else if (Hide_Welmevia_Name) {

				GameObject.Find("Welmevia_Name").GetComponent<Gui_Fade>().Initial_Opacity = GameObject.Find("Welmevia_Name").GetComponent<Gui_Fade>().Value_To_Fade;
				GameObject.Find("Welmevia_Name").GetComponent<Gui_Fade>().Value_To_Fade = 0f;
				GameObject.Find("Welmevia_Name").GetComponent<Gui_Fade>().Fade_In = false;
				GameObject.Find("Welmevia_Name").GetComponent<Gui_Fade>().Fade_Out = true;

				Time_Delay = Time.time + 1.5f;
				Hide_Welmevia_Name = false;
				Show_Ribbo_Name = true;		

			} else if (Show_Ribbo_Name) {

				GameObject.Find("Ribbo_Name").GetComponent<Gui_Fade>().enabled = true;
				Time_Delay = Time.time + 1.5f;
				Show_Ribbo_Name = false;
				Hide_Ribbo_Name = true;
			
			} else if (Hide_Ribbo_Name) {
					
				GameObject.Find("Ribbo_Name").GetComponent<Gui_Fade>().Initial_Opacity = GameObject.Find("Ribbo_Name").GetComponent<Gui_Fade>().Value_To_Fade;
				GameObject.Find("Ribbo_Name").GetComponent<Gui_Fade>().Value_To_Fade = 0f;
				GameObject.Find("Ribbo_Name").GetComponent<Gui_Fade>().Fade_In = false;
				GameObject.Find("Ribbo_Name").GetComponent<Gui_Fade>().Fade_Out = true;

				Time_Delay = Time.time + 1.5f;
				Hide_Ribbo_Name = false;
				Scroll_Names = true;
			
			} else if (Scroll_Names) {

				// Scroll_Names is never cleared and Time_Delay is not moved, so these three
				// components are enabled again on every later frame.
				GameObject.Find("Credits_Prat1").GetComponent<Gui_Credits>().enabled = true;
				GameObject.Find("Credits_Prat2").GetComponent<Gui_Credits>().enabled = true;
				GameObject.Find("Credits_Prat3").GetComponent<Gui_Credits>().enabled = true;
			}

		}

	}
}
