using UnityEngine;

/// <summary>
/// Moves a bubble along Vector at a speed multiplied by the Plan_L clone's factor.
/// </summary>
public class Bubble_Fall_Down : MonoBehaviour {
    public float Speed;
    public Vector3 Vector;

	// Use this for initialization
	void Start () {
        // This requires a Plan_L clone to exist when the bubble starts.
        Speed *= GameObject.Find("Plan_L(Clone)").GetComponent<Plan_L>().Plan_Speed_Factor;
	}
	
	// Update is called once per frame
	void Update () {
        rigidbody.transform.Translate(Vector * (Speed / 100) * Time.deltaTime * 100);   //Opadanie obiektu w wyznaczonych parametrach
	}
}
