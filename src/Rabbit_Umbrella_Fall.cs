using UnityEngine;

/// <summary>
/// Moves a falling rabbit along Vector at a speed scaled by the Plan_O clone, and plays the
/// umbrella animation for Plan_O's rabbits.
/// </summary>
public class Rabbit_Umbrella_Fall : MonoBehaviour {

    public float Speed;
    public Vector3 Vector;
	// Use this for initialization
	void Start () {
        // This requires a Plan_O clone to exist, otherwise the lookup throws.
        Speed *= GameObject.Find("Plan_O(Clone)").GetComponent<Plan_O>().Plan_Speed_Factor;
	}
	
	// Update is called once per frame
	void Update () {
        // This matches only the clone name of that prefab, so renaming the prefab stops the
        // umbrella animation.
        if(gameObject.name == "Rabbit_Plan_O(Clone)")
        {
            rigidbody.GetComponentInChildren<Animation>().CrossFade("With_Umbrella");   //Odtworzenie odpowiedniej animacji, jeżeli to potrzebne
        }
        rigidbody.transform.Translate(Vector * (Speed / 100) * Time.deltaTime * 100);   //Opadanie obiektu w wyznaczonych parametrach
	}
}
