using UnityEngine;

/// <summary>
/// Spins a Plan_P rabbit around Vector, faster as the game speed rises.
/// </summary>
public class Rabbit_Rotate_Plan_P : MonoBehaviour {
    public float Speed;
    public Vector3 Vector;

	// Use this for initialization
	void Start () {
        Speed *= GameObject.Find("Plan_P(Clone)").GetComponent<Plan_P>().Plan_Speed_Factor;  //Przypisanie do Speed parametr zależny od prędkości gry
	}
	
	// Update is called once per frame
	void Update () {
        // The /100 and *100 cancel, so this gives Speed degrees per second scaled by Vector.
        transform.Rotate(Vector * (Speed / 100) * Time.deltaTime * 100);  //Rotacja
	}
}
