/*
 * Rocks the object back and forth around the up axis.
 */
using UnityEngine;

public class Rotate_2D : MonoBehaviour {
	
	public float Angle;
	
	public int Rotate_Dir = 1;
	
	public int Target_Angle = 15;
	
	void Start ()
	{
		
	}
	
	void Update ()
	{
		if(Angle < Target_Angle && Rotate_Dir == 1)
		{
			Angle += 1;
		}
		
		else if(Angle > -Target_Angle && Rotate_Dir == -1)
		{
			Angle -= 1;
		}
		
		else if(Angle == Target_Angle)
		{
			Rotate_Dir = -1;
		}
		
		else if(Angle == -Target_Angle)
		{
			Rotate_Dir = 1;
		}
		
		// Angle only counts frames: with Target_Angle 15 it steps by one up to 15 and then flips
		// Rotate_Dir, while the turn rate stays at 100 degrees per second.
		transform.Rotate(Vector3.up, -1 * Rotate_Dir * Time.deltaTime * 100);
	}
}
