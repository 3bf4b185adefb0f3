using UnityEngine;

/// <summary>
/// Rocks the camera back and forth Number_Of_Shake times, then returns it to zero angle and
/// disables itself.
/// </summary>
public class Camera_Shake : MonoBehaviour {

	public float Angle;
	public int Rotate_Dir;
	public int Degree;
	public int Number_Of_Shake;
	public int Counter;
	public float Speed;
	public bool Play_TimeOut_Sound;
	// Use this for initialization
	void Start ()
	{
		Angle=0.0f;
		Rotate_Dir=1;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Time.timeScale!=0.0f)
		{
			// After the last swing, rotate back until Angle reaches zero. The camera turns Speed
			// degrees a frame, as Angle does, so it comes back to where it started.
			if(Counter==Number_Of_Shake)
			{
				if(Angle<0)
				{
					transform.Rotate(Vector3.forward,-1.0f*Speed);
					Angle=Angle+Speed;
				}
				else if(Angle>=0)
				{
					GameObject.Find("Gui_Camera").GetComponent<Gui_Texture_Pos_Scale>().enabled=false;
					enabled=false;
				}
			}
			else
			{
				// The timeout sound plays once when six or fewer swings remain.
				if(GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera_Shake>().Number_Of_Shake - GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera_Shake>().Counter<=6)
				{
					if(Play_TimeOut_Sound==true)
					{
						Instantiate(GameObject.FindGameObjectWithTag("GameController").GetComponent<Game_Controller>().TimeOut_Sound);
						Play_TimeOut_Sound=false;
					}
				}
				if(Angle<Degree&&Rotate_Dir==1)
				{
					Angle=Angle+Speed;
				}
				else if(Angle>(-1)*Degree&&Rotate_Dir==-1)
				{
					Angle=Angle-Speed;
				}
				else if(Angle>=Degree)
				{
					Rotate_Dir=-1;
				}
				else if(Angle<=(-1)*Degree)
				{
					Rotate_Dir=1;
					// One full swing counts only on reaching the negative extreme.
					Counter=Counter+1;
				}
				transform.Rotate(Vector3.forward,-Rotate_Dir*Speed);
			}
		}
	}
}
