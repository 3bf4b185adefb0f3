using UnityEngine;

/// <summary>
/// Moves a bubble-carried rabbit along Vector at a speed scaled by the Plan_K clone. Rabbit_Colider
/// is read by Rabbit_Animation.
/// </summary>
public class Bubble_Rabbit_Fall_Down : MonoBehaviour {
    public float Speed;
    public float Speed_Of_Rabbits;
    public Vector3 Vector;
    public bool Rabbit_Colider;
	// Use this for initialization
	void Start () {
        // This requires a Plan_K clone in the scene, otherwise Find returns null and the call
        // throws.
        Speed_Of_Rabbits = 6 * GameObject.Find("Plan_K(Clone)").GetComponent<Plan_K>().Plan_Speed_Factor;
        Speed *= GameObject.Find("Plan_K(Clone)").GetComponent<Plan_K>().Plan_Speed_Factor;
	}
	
	// Update is called once per frame
	void Update () {
        // The /100 and *100 cancel, so this moves Speed units per second along Vector.
        rigidbody.transform.Translate(Vector * (Speed / 100) * Time.deltaTime * 100);   //Opadanie obiektu w wyznaczonych parametrach
	}
}
