using UnityEngine;

/// <summary>
/// Keeps the idle animation on the rabbit's child Animation playing.
/// </summary>
public class Rabbits_Animation_Plan_P : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // This needs a Rigidbody on the object, because the child lookup goes through it.
        rigidbody.GetComponentInChildren<Animation>().CrossFade("Idle");    //Odtworzenie animacji
	}
}
