using UnityEngine;

/// <summary>
/// Plays the rabbit's flying animation and turns on its SphereCollider once the parent bubble's
/// Rabbit_Colider flag is set.
/// </summary>
public class Rabbit_Animation : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        //Metoda odtwarzajaca animację
        rigidbody.GetComponentInChildren<Animation>().CrossFade("Fly_From_Up");
        // Rabbits without a Bubble_Rabbit_Fall_Down parent keep their collider state unchanged.
        if (gameObject.GetComponentInParent<Bubble_Rabbit_Fall_Down>())   //Sprawdzanie, czy wogóle istnieje Bubble_Rabbit_Fall_Down
        {
            // Nothing here ever turns the collider back off.
            if (gameObject.GetComponentInParent<Bubble_Rabbit_Fall_Down>().Rabbit_Colider) gameObject.GetComponent<SphereCollider>().enabled = true;  //Włączanie SphereCollider wyznczonego obiektu, jeżeli za Bubble_Rabbit_Fall_Down.Rabbit_Colider jest true
        }
	}
}
