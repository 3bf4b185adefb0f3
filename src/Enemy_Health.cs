using UnityEngine;

/// <summary>
/// Hit points, read by the boss scripts for their health bars.
/// </summary>
public class Enemy_Health : MonoBehaviour {

	public int Health;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
