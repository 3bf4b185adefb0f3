/*
 * Shows a level title by swapping the texture on this object's Gui_Texture_Pos_Scale component. It
 * picks one of two texture sets by the Language value of File_Read on the object named
 * "File_Reader". Start records the component's original Pos.y. Choose_Name rebuilds the position
 * from that value on every call, so Start must run before the first call.
 */
using UnityEngine;

public class Level_Name : MonoBehaviour {
	/// <summary>
	/// Persian title textures, assigned in the Inspector. The _En fields below are the English
	/// counterparts, picked by the same Choose key.
	/// </summary>
	public Texture2D Asteroid;
	public Texture2D Bubbles;
	public Texture2D Giant_Rabbit;
	public Texture2D Gift;
	public Texture2D Iron_Carrot;
	public Texture2D Lasers;
	public Texture2D Magical_Hat;
	public Texture2D Ribbo_Attack;
	public Texture2D Ribbos;
	public Texture2D Troublous_Rabbits;
   public Texture2D Asteroid_En;
	public Texture2D Bubbles_En;
	public Texture2D Giant_Rabbit_En;
	public Texture2D Gift_En;
	public Texture2D Iron_Carrot_En;
	public Texture2D Lasers_En;
	public Texture2D Magical_Hat_En;
	public Texture2D Ribbo_Attack_En;
	public Texture2D Ribbos_En;
	public Texture2D Troublous_Rabbits_En;

	/// <summary>
	/// Baseline y from Start. Pos.y is always recomputed from it, so repeated "Gift" calls never
	/// stack the -50 offset.
	/// </summary>
	private float Temp_Pos_Y;

	void    Start () 
	{
		Temp_Pos_Y = gameObject.GetComponent<Gui_Texture_Pos_Scale>().Pos.y;
	}
	
	void    Update () 
	{

	}
	/// <summary>
	/// Choose must match one of the ten keys exactly, with the same case. An unknown key leaves Tex
	/// unchanged but still resets Pos.y. A Language other than "Persian" or "English" changes
	/// nothing at all.
	/// </summary>
	public void Choose_Name(string Choose)
	{
		if(GameObject.Find("File_Reader").GetComponent<File_Read>().Language == "Persian")
		{
			if(Choose == "Gift")
			{
				// For example, a baseline of 200 gives 150 for "Gift", and any later key sets it
				// back to 200.
				gameObject.GetComponent<Gui_Texture_Pos_Scale>().Pos.y = Temp_Pos_Y - 50.0f;
			}
			else
			{
				gameObject.GetComponent<Gui_Texture_Pos_Scale>().Pos.y = Temp_Pos_Y;
			}
			if(Choose == "Asteroid")
			{
				GetComponent<Gui_Texture_Pos_Scale>().Tex = Asteroid;
			}
			else if(Choose == "Bubbles")
			{
				GetComponent<Gui_Texture_Pos_Scale>().Tex = Bubbles;
			}
			else if(Choose == "Giant_Rabbit")
			{
				GetComponent<Gui_Texture_Pos_Scale>().Tex = Giant_Rabbit;
			}
			else if(Choose == "Gift")
			{
				GetComponent<Gui_Texture_Pos_Scale>().Tex = Gift;
			}
			else if(Choose == "Iron_Carrot")
			{
				GetComponent<Gui_Texture_Pos_Scale>().Tex = Iron_Carrot;
			}
			else if(Choose == "Lasers")
			{
				GetComponent<Gui_Texture_Pos_Scale>().Tex = Lasers;
			}
			else if(Choose == "Magical_Hat")
			{
				GetComponent<Gui_Texture_Pos_Scale>().Tex = Magical_Hat;
			}
			else if(Choose == "Ribbo_Attack")
			{
				GetComponent<Gui_Texture_Pos_Scale>().Tex = Ribbo_Attack;
			}
			else if(Choose == "Ribbos")
			{
				GetComponent<Gui_Texture_Pos_Scale>().Tex = Ribbos;
			}
			else if(Choose == "Troublous_Rabbits")
			{
				GetComponent<Gui_Texture_Pos_Scale>().Tex = Troublous_Rabbits;
			}
		}
		else if(GameObject.Find("File_Reader").GetComponent<File_Read>().Language == "English")
		{
			if(Choose == "Gift")
			{
				gameObject.GetComponent<Gui_Texture_Pos_Scale>().Pos.y = Temp_Pos_Y - 50.0f;
			}
			else
			{
				gameObject.GetComponent<Gui_Texture_Pos_Scale>().Pos.y = Temp_Pos_Y;
			}
			if(Choose == "Asteroid")
			{
				GetComponent<Gui_Texture_Pos_Scale>().Tex = Asteroid_En;
			}
			else if(Choose == "Bubbles")
			{
				GetComponent<Gui_Texture_Pos_Scale>().Tex = Bubbles_En;
			}
			else if(Choose == "Giant_Rabbit")
			{
				GetComponent<Gui_Texture_Pos_Scale>().Tex = Giant_Rabbit_En;
			}
			else if(Choose == "Gift")
			{
				GetComponent<Gui_Texture_Pos_Scale>().Tex = Gift_En;
			}
			else if(Choose == "Iron_Carrot")
			{
				GetComponent<Gui_Texture_Pos_Scale>().Tex = Iron_Carrot_En;
			}
			else if(Choose == "Lasers")
			{
				GetComponent<Gui_Texture_Pos_Scale>().Tex = Lasers_En;
			}
			else if(Choose == "Magical_Hat")
			{
				GetComponent<Gui_Texture_Pos_Scale>().Tex = Magical_Hat_En;
			}
			else if(Choose == "Ribbo_Attack")
			{
				GetComponent<Gui_Texture_Pos_Scale>().Tex = Ribbo_Attack_En;
			}
			else if(Choose == "Ribbos")
			{
				GetComponent<Gui_Texture_Pos_Scale>().Tex = Ribbos_En;
			}
			else if(Choose == "Troublous_Rabbits")
			{
				GetComponent<Gui_Texture_Pos_Scale>().Tex = Troublous_Rabbits_En;
			}
		}
	}
}
