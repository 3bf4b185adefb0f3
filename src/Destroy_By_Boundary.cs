using UnityEngine;

public class Destroy_By_Boundary : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		// Objects tagged Don't_Destroyed are exempt even when touching a Boundary.
		if(gameObject.tag!="Don't_Destroyed")
		{
			if (other.tag == "Boundary") 
			{
				Destroy(this.gameObject);
			}
		}
	}
}
