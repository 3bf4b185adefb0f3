/*
 * Swaps the texture shown by this object's Gui_Texture_Pos_Scale between eight help images, chosen
 * by Image_Number.
 */
using UnityEngine;

public class Change_Help_Images : MonoBehaviour {
	
	public Texture2D Blue_Bullet;
	public Texture2D Red_Bullet;
	public Texture2D Green_Bullet;
	public Texture2D Energy;
	public Texture2D Bomb;
	public Texture2D Sheild;
	public Texture2D Camera_Shake;
	public Texture2D Confused;
	public int Image_Number = 1;

	void Start () {
	
	}

	/// <summary>
	/// Image_Number 1 to 8 picks the textures in field order, from Blue_Bullet to Confused; any
	/// other value leaves Tex unchanged. Gui_Texture_Pos_Scale must be on the same object.
	/// </summary>
	public void Change_Image () {
		if (Image_Number == 1) {
			gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = Blue_Bullet;
		} else if (Image_Number == 2) {
			gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = Red_Bullet;
		} else if (Image_Number == 3) {
			gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = Green_Bullet;
		} else if (Image_Number == 4) {
			gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = Energy;
		} else if (Image_Number == 5) {
			gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = Bomb;
		} else if (Image_Number == 6) {
			gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = Sheild;
		} else if (Image_Number == 7) {
			gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = Camera_Shake;
		} else if (Image_Number == 8) {
			gameObject.GetComponent<Gui_Texture_Pos_Scale>().Tex = Confused;
		}
	}
}
