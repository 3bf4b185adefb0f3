/*
 * Sets a one-time random scale between Min_Scale and Max_Scale. The same factor is used on all
 * three axes, so the model keeps its proportions.
 */
using UnityEngine;

public class Gift_Random_Scale : MonoBehaviour {
	
	public float Min_Scale;
	public float Max_Scale;
	
	
	void Start () 
	{
		float Random_Scale;
		Vector3 New_Scale;
		
		Random_Scale = Random.Range(this.Min_Scale, this.Max_Scale);
		New_Scale = new Vector3(Random_Scale, Random_Scale, Random_Scale);
		
		transform.localScale = New_Scale;
	}
	
	
	void Update () 
	{
	
	}
}
