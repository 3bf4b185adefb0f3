/*
 * Inverts the player's controls for ten seconds after Want_To_Confused is set, by writing -1 to
 * Player_Control.Confused_Direction each frame, and plays the timeout sound once near the end.
 * Outside the window it writes 1 back and hides the confusion GUI, the four star planes and the
 * confusion audio.
 */
using UnityEngine;

public class Active_Confused : MonoBehaviour {

	public bool Want_To_Confused;
	private float Time_To_Hide;
	private bool Play_TimeOut_Sound=false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(Want_To_Confused==true)
		{
			Time_To_Hide = Time.time + 10.0f;
			// The flag is cleared at once, so each set starts one window; setting it again
			// mid-window restarts the ten seconds.
			Want_To_Confused=false;
			Play_TimeOut_Sound=true;
		}
		if(Time.time<=Time_To_Hide)
		{

			if((Time_To_Hide-Time.time)<0.9f&&Play_TimeOut_Sound==true)
			{
				Instantiate(GameObject.FindGameObjectWithTag("GameController").GetComponent<Game_Controller>().TimeOut_Sound);
				Play_TimeOut_Sound=false;
			}
			gameObject.GetComponent<Player_Control>().Confused_Direction=-1;
		}
		else
		{
			gameObject.GetComponent<Player_Control>().Confused_Direction=1;
			GameObject.Find("Gui_Confused").GetComponent<Gui_Texture_Pos_Scale>().enabled=false;
			GameObject.Find("Star_Plane_Up").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("Star_Plane_Down").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("Star_Plane_Left").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("Star_Plane_Right").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("Confused_Shape").GetComponent<AudioSource>().Stop();
		}
	}
}
