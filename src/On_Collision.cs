/*
 * Receives trigger entries on this object and tests the other collider's tag.
 */
using UnityEngine;

public class On_Collision : MonoBehaviour {
	
	void Start () {

	}
	
	void Update () {

	}

	void OnTriggerEnter (Collider other) {
		if(other.tag == "Don't_Destroyed"){
		}
	}
}
