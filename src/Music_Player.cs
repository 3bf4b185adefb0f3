/*
 * Drives the background music from one AudioSource, polling the Game_Controller every frame for
 * plan flags. A giant or levels request fades the current track out, waits in silence, then either
 * plays the giant clip or reopens random track rotation. A gift request plays the gift clip at
 * once and moves the controller into its gift and end states. Both fades share one timer state
 * (Delay, Delay_To_Play, Play_Sound), and Change_Music gates when Update may pick and start a new
 * random track.
 */
using UnityEngine;

public class Music_Player : MonoBehaviour {
	public AudioClip Music_1;
	public AudioClip Music_2;
	public AudioClip Music_3;
	public AudioClip Music_4;
	public AudioClip Music_Level_Complete;
	public AudioClip Music_Gift;
	public AudioClip Music_Giant;
	/// <summary>
	/// Earliest time the fade may lower the volume again; shared by the giant and levels fades.
	/// </summary>
	private float Delay;
	/// <summary>
	/// Set 1.5 s after the volume reaches zero; the faded-out transition finishes only after this
	/// time.
	/// </summary>
	private float Delay_To_Play;

	public bool Playing_Giant_Sound;
	public bool Playing_Level_Sound;
	public bool Gift_Music;
	public bool Gift_Music_Is_Playing;
	/// <summary>
	/// Current and previous random track numbers, each in 1..4; a new track starts only when these
	/// differ.
	/// </summary>
	private int Rand_Music;
	private int Temp_Rand_Music;
	public bool Level_Complete_Music;
	/// <summary>
	/// While true, Update rolls a new track number every frame; cleared once a track starts, set
	/// again by Play_Levels_Sound.
	/// </summary>
	private bool Change_Music = true;
	private bool Play_Sound = true;

	private float Rate = 0.3f;


	void Start () {
		// Seeds the previous-track value so the first track chosen must differ from it;
		// Random.Range with ints excludes the upper bound, giving 1 to 4.
		Rand_Music = Random.Range (1, 5);
	}
	
	void Update () {
		// Until the Playing_ flag is set, the fade method is called every frame and advances on
		// its own timers.
		if (GameObject.FindGameObjectWithTag ("GameController").GetComponent<Game_Controller> ().Go_To_Giant_Plan) {
			if (!Playing_Giant_Sound) {
				Play_Giant_Sound();	
			}
		}
		if (GameObject.FindGameObjectWithTag ("GameController").GetComponent<Game_Controller> ().Go_To_Levels_Plan) {
			if (!Playing_Level_Sound) {
				Play_Levels_Sound();
			}
		}
		if (Gift_Music) {
			if (!Gift_Music_Is_Playing) {
				Play_Gift_Sound();
				// Runs only on the first frame Gift_Music is seen, because Gift_Music_Is_Playing
				// is set right after.
				GameObject.FindGameObjectWithTag ("GameController").GetComponent<Game_Controller> ().Not_Play = false;
				Gift_Music_Is_Playing = true;
			}
		}
		// Example: previous track 3 and a roll of 3 starts nothing, so the next frame rolls again;
		// a roll of 2 plays Music_2 and stops the rolling.
		if (Change_Music) {
			Temp_Rand_Music = Rand_Music;
			Rand_Music = Random.Range(1,5);
		}
		if (Rand_Music != Temp_Rand_Music) {
			if(Rand_Music == 1){
				if (Change_Music) {
					this.gameObject.GetComponent<AudioSource>().clip = Music_1;
					this.gameObject.GetComponent<AudioSource>().Play();
					Change_Music = false;
				}
			}else if(Rand_Music == 2){
				if (Change_Music) {
					this.gameObject.GetComponent<AudioSource>().clip = Music_2;
					this.gameObject.GetComponent<AudioSource>().Play();
					Change_Music = false;
				}
			}else if(Rand_Music == 3){
				if (Change_Music) {
					this.gameObject.GetComponent<AudioSource>().clip = Music_3;
					this.gameObject.GetComponent<AudioSource>().Play();
					Change_Music = false;
				}
			}else if(Rand_Music == 4){
				if (Change_Music) {
					this.gameObject.GetComponent<AudioSource>().clip = Music_4;
					this.gameObject.GetComponent<AudioSource>().Play();
					Change_Music = false;
				}
			}
		}
	}
	//-----------------------------------------------------------------------------------------

	public void Play_Giant_Sound(){
		// Fade out: every Rate (0.3 s) the volume drops by 0.1, so from full volume it takes about
		// ten steps, roughly three seconds.
		if (Play_Sound) {
			if (Time.time > Delay) {
				this.gameObject.GetComponent<AudioSource> ().volume -= 0.1f;
				Delay = Time.time + Rate;
				// Reaching zero switches to the 1.5 s silent wait before the giant clip starts.
				if (this.gameObject.GetComponent<AudioSource> ().volume == 0) {
					Play_Sound = false;
					Delay_To_Play = Time.time + 1.5f;
				}
			}
		}
		if (!Play_Sound) {	
			if (Time.time > Delay_To_Play) {
				// Full volume is restored before playing, since the fade left it at zero.
				this.gameObject.GetComponent<AudioSource> ().volume = 1;
				this.gameObject.GetComponent<AudioSource> ().clip = Music_Giant;
				this.gameObject.GetComponent<AudioSource> ().Play ();
				Play_Sound = true;
				Playing_Giant_Sound = true;
			}
		}
	}

	/// <summary>
	/// Plays immediately without a fade and stops random rotation; the controller flags move it
	/// from the giant plan to the gift and end plans.
	/// </summary>
	public void Play_Gift_Sound(){
		this.gameObject.GetComponent<AudioSource>().clip = Music_Gift;
		this.gameObject.GetComponent<AudioSource>().Play();
		Change_Music = false;
		GameObject.FindGameObjectWithTag ("GameController").GetComponent<Game_Controller> ().Go_To_Giant_Plan = false;
		GameObject.FindGameObjectWithTag ("GameController").GetComponent<Game_Controller> ().Go_To_Gift_Plan = true;
		GameObject.FindGameObjectWithTag ("GameController").GetComponent<Game_Controller> ().End_Plan = true;
	}

	public void Play_Levels_Sound(){
		if (Play_Sound) {
			if (Time.time > Delay) {
				this.gameObject.GetComponent<AudioSource> ().volume -= 0.1f;
				Delay = Time.time + Rate;
				if (this.gameObject.GetComponent<AudioSource> ().volume == 0) {
					Play_Sound = false;
					Delay_To_Play = Time.time + 1.5f;
				}
			}
		}
		if (!Play_Sound) {	
			if (Time.time > Delay_To_Play) {
				this.gameObject.GetComponent<AudioSource> ().volume = 1;
				// Instead of a fixed clip, reopening Change_Music lets Update pick a random track
				// that differs from the last one chosen.
				Change_Music = true;
				Play_Sound = true;
				Playing_Level_Sound = true;
				// Clearing the request stops Update from calling this method again.
				GameObject.FindGameObjectWithTag ("GameController").GetComponent<Game_Controller> ().Go_To_Levels_Plan = false;
			}
		}
	}

}
