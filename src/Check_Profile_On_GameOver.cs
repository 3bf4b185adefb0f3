/*
 * Runs the game-over sequence. After Delay_To_Fade seconds it starts the fade, and after
 * Delay_To_Go_Profile more it loads the Check_Profile_GameOver scene, keeps itself alive across
 * the load and calls Check_Medals once. Check_Medals merges this run's score, time since level
 * load and the controller's Is_Giant_Killer flag into the saved record, and sets a mark flag for
 * each newly earned award. Mark_New_Collects then shows those marks, the score and a one-off sound
 * once the loaded scene's objects can be found.
 */
using UnityEngine;
using System.IO;

public class Check_Profile_On_GameOver : MonoBehaviour {
	
	public float Delay_To_Fade;
	public float Delay_To_Go_Profile;
	public bool Check_Fade_Time=true;
	private double Score;
	private float Playing_Time;
	private double Saved_Score;
	private bool Saved_10Min;
	private bool Saved_15Min;
	private bool Saved_20Min;
	private bool Saved_100K;
	private bool Saved_250K;
	private bool Saved_500K;
	private bool Saved_GiantKiller;
	private bool HighScore_Mark;
	private bool Min10_Mark;
	private bool Min15_Mark;
	private bool Min20_Mark;
	private bool K100_Mark;
	private bool K250_Mark;
	private bool K500_Mark;
	private bool GiantKiller_Mark;
	private bool Play_Sound;
	
	void Start () 
	{
		// Both inspector delays become absolute times here, the second counted from the first:
		// values 2 and 3 set at time 10 start the fade after 12 and load the scene after 15.
		Delay_To_Fade=Delay_To_Fade+Time.time;
		Delay_To_Go_Profile=Delay_To_Go_Profile+Delay_To_Fade;
		Score=GameObject.FindGameObjectWithTag("GameController").GetComponent<Game_Controller>().Score;
		Playing_Time=Time.timeSinceLevelLoad;
	}

	void Update () 
	{
		if(Check_Fade_Time==true)
		{
			if(Time.time>Delay_To_Fade&&GameObject.Find("Gui_Fade_Game_Over"))
			{
				GameObject.Find("Gui_Fade_Game_Over").gameObject.GetComponent<Gui_Fade>().Can_Fade=true;
			}
			if(Time.time>Delay_To_Go_Profile)
			{
				Application.LoadLevel("Check_Profile_GameOver");
				DontDestroyOnLoad(gameObject);
				Check_Medals();
				// Clearing Check_Fade_Time stops this branch, so the load, the medal check and the
				// file write happen once.
				Check_Fade_Time=false;
			}
		}
		// These run every frame; Mark_New_Collects acts only on objects it finds by name, so it
		// shows nothing until the loaded scene supplies them.
		Mark_New_Collects();
		GameObject.Find("File_Reader").gameObject.GetComponent<File_Read>().Check_Profile();
	}
	public void Check_Medals()
	{
		// The record is eight lines: the best score, then seven True/False award flags in the
		// order of the fields below. With no file, the fields keep their defaults and a new file
		// is written.
		string Path=Application.persistentDataPath+"/Information.RBO";
		string[] Array=new string[8];
		if(File.Exists(Path))
		{
			Array=File.ReadAllLines(Path);
			// A line that fails to parse, or a file with fewer than eight lines, reaches the catch
			// and resets every saved value, so the record is rebuilt from this run alone.
			try
			{
				Saved_Score=System.Double.Parse(Array[0]);
				Saved_10Min=System.Boolean.Parse(Array[1]);
				Saved_15Min=System.Boolean.Parse(Array[2]);
				Saved_20Min=System.Boolean.Parse(Array[3]);
				Saved_100K=System.Boolean.Parse(Array[4]);
				Saved_250K=System.Boolean.Parse(Array[5]);
				Saved_500K=System.Boolean.Parse(Array[6]);
				Saved_GiantKiller=System.Boolean.Parse(Array[7]);
			}
			catch
			{
				Array=new string[8];
				Saved_Score=0.0d;
				Saved_10Min=false;
				Saved_15Min=false;
				Saved_20Min=false;
				Saved_100K=false;
				Saved_250K=false;
				Saved_500K=false;
				Saved_GiantKiller=false;
			}
		}
		// A new best needs a score strictly above the saved one and above zero; a tie is not
		// marked.
		if(Score>Saved_Score&&Score>0.0d)
		{
			Saved_Score=Score;
			HighScore_Mark=true;
			Play_Sound=true;
		}
		// Each award is granted once: it sets the saved flag that later games read back, plus a
		// mark flag and a sound request for this screen.
		if(Playing_Time>=361.4458f&&Saved_10Min==false)
		{
			Saved_10Min=true;
			Min10_Mark=true;
			Play_Sound=true;
		}
		if(Playing_Time>=542.1687f&&Saved_15Min==false)
		{
			Saved_15Min=true;
			Min15_Mark=true;
			Play_Sound=true;
		}
		if(Playing_Time>=722.8916f&&Saved_20Min==false)
		{
			Saved_20Min=true;
			Min20_Mark=true;
			Play_Sound=true;
		}
		if(Score>100000.0d&&Saved_100K==false)
		{
			Saved_100K=true;
			K100_Mark=true;
			Play_Sound=true;
		}
		if(Score>250000.0d&&Saved_250K==false)
		{
			Saved_250K=true;
			K250_Mark=true;
			Play_Sound=true;
		}
		if(Score>500000.0d&&Saved_500K==false)
		{
			Saved_500K=true;
			K500_Mark=true;
			Play_Sound=true;
		}
		if(GameObject.FindGameObjectWithTag("GameController").GetComponent<Game_Controller>().Is_Giant_Killer==true&&Saved_GiantKiller==false)
		{
			Saved_GiantKiller=true;
			GiantKiller_Mark=true;
			Play_Sound=true;
		}
		Array[0]=Saved_Score.ToString();
		Array[1]=Saved_10Min.ToString();
		Array[2]=Saved_15Min.ToString();
		Array[3]=Saved_20Min.ToString();
		Array[4]=Saved_100K.ToString();
		Array[5]=Saved_250K.ToString();
		Array[6]=Saved_500K.ToString();
		Array[7]=Saved_GiantKiller.ToString();
		File.WriteAllLines(Path,Array);
	}
	public void Mark_New_Collects()
	{
		if(GameObject.Find("HighScore_Mark")&&HighScore_Mark==true)
		{
			GameObject.Find("HighScore_Mark").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled=true;
		}
		if(GameObject.Find("10Min_Mark")&&Min10_Mark==true)
		{
			GameObject.Find("10Min_Mark").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled=true;
		}
		if(GameObject.Find("15Min_Mark")&&Min15_Mark==true)
		{
			GameObject.Find("15Min_Mark").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled=true;
		}
		if(GameObject.Find("20Min_Mark")&&Min20_Mark==true)
		{
			GameObject.Find("20Min_Mark").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled=true;
		}
		if(GameObject.Find("100K_Mark")&&K100_Mark==true)
		{
			GameObject.Find("100K_Mark").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled=true;
		}
		if(GameObject.Find("250K_Mark")&&K250_Mark==true)
		{
			GameObject.Find("250K_Mark").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled=true;
		}
		if(GameObject.Find("500K_Mark")&&K500_Mark==true)
		{
			GameObject.Find("500K_Mark").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled=true;
		}
		if(GameObject.Find("GiantKiller_Mark")&&GiantKiller_Mark==true)
		{
			GameObject.Find("GiantKiller_Mark").gameObject.GetComponent<Gui_Texture_Pos_Scale>().enabled=true;
		}
		if(GameObject.Find("Gui_Score_Profile"))
		{
			GameObject.Find("Gui_Score_Profile").GetComponent<GUIText>().text=Score.ToString();
		}
		// Play_Sound is cleared after the first play, so the sound plays once although this runs
		// every frame.
		if(Play_Sound&&GameObject.Find("New_Collect_Sound"))
		{
			GameObject.Find("New_Collect_Sound").gameObject.GetComponent<AudioSource>().Play();
			Play_Sound=false;
		}
	}
}
