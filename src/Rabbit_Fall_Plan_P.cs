using UnityEngine;

/// <summary>
/// Moves a Plan_P rabbit along Vector at a speed multiplied by the Plan_P clone's factor.
/// </summary>
public class Rabbit_Fall_Plan_P : MonoBehaviour {
    public float Speed;
    public Vector3 Vector;

	// Use this for initialization
	void Start () {
        // This requires a Plan_P clone to exist when the rabbit starts.
        Speed *= GameObject.Find("Plan_P(Clone)").GetComponent<Plan_P>().Plan_Speed_Factor;
	}
	
	// Update is called once per frame
	void Update () {
        rigidbody.transform.Translate(Vector * (Speed / 100) * Time.deltaTime * 100);   //Opadanie obiektu w paragramach wyznaczonych
	}
}
