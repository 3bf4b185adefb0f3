/*
 * Every frame it sums the health of the three named laser guns into a progress value. When the sum
 * reaches zero it spawns the giant's death effect and removes the giant plan. A gun that no longer
 * exists counts as zero health.
 */
using UnityEngine;

public class Laser_Gun_Set_Health : MonoBehaviour {
	
	private int Left_Laser_Gun_Health;
	private int Middle_Laser_Gun_Health;
	private int Right_Laser_Gun_Health;
	
	public GameObject Giant_Die;
	
	
	void Start () 
	{
	}
	
	
	void Update () 
	{
		if(GameObject.Find("Laser_Gun_Left"))
			this. Left_Laser_Gun_Health = GameObject.Find("Laser_Gun_Left").GetComponent<Enemy_Health>().Health;
		else
			this. Left_Laser_Gun_Health = 0;
		if(GameObject.Find("Laser_Gun_Middle"))
			this.Middle_Laser_Gun_Health =  GameObject.Find("Laser_Gun_Middle").GetComponent<Enemy_Health>().Health;
		else
			this.Middle_Laser_Gun_Health =  0;
		if(GameObject.Find("Laser_Gun_Right"))
			this.Right_Laser_Gun_Health = GameObject.Find("Laser_Gun_Right").GetComponent<Enemy_Health>().Health;
		else
			this.Right_Laser_Gun_Health =  0;
		
		// Each health point takes 0.005 off a full bar. For example, a combined 100 health shows
		// 0.5 and a combined 0 shows 1.
		gameObject.GetComponent<Progress_Bar>().Variable_To_Display = 1f - ((this.Left_Laser_Gun_Health + this.Middle_Laser_Gun_Health + this.Right_Laser_Gun_Health) * 0.005f);
	
		// Exact equality to 1 holds only when the three healths add up to zero. Destroying this
		// object stops any further checks.
		if (gameObject.GetComponent<Progress_Bar>().Variable_To_Display == 1f)
		{
			Instantiate(this.Giant_Die);
			Destroy(GameObject.Find("Giant_Plan_C(Clone)"), 6f);
			Destroy(gameObject);
		}
	}
}
