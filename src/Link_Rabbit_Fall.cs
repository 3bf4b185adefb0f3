using UnityEngine;

/// <summary>
/// Moves a linked ball along Vector, scaled by the Plan_M clone. It also exposes Speed_Of_Link and
/// Fall_Link for the child links.
/// </summary>
public class Link_Rabbit_Fall : MonoBehaviour {

    public float Speed;
    public Vector3 Vector;
    public bool Fall_Link;
    public float Speed_Of_Link;
	// Use this for initialization
	void Start () {
        // With a game factor of 1, the child links move at 6 units per second.
        Speed_Of_Link = 6 * GameObject.Find("Plan_M(Clone)").GetComponent<Plan_M>().Plan_Speed_Factor;  //Przypisanie do zmiennej odpowiedniego parametra
        // This requires a Plan_M clone to exist when the object starts.
        Speed *= GameObject.Find("Plan_M(Clone)").GetComponent<Plan_M>().Plan_Speed_Factor;     //Zmiana prędkości opadania w zależności od planu
	}
	
	// Update is called once per frame
	void Update () {
        rigidbody.transform.Translate(Vector * (Speed / 100) * Time.deltaTime * 100);   //Opadanie obiektu w wyznaczonych parametrach
	}
}
