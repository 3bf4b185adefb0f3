using UnityEngine;

/// <summary>
/// Keeps a link playing its idle animation and moves it along local minus-Z once the parent
/// Link_Rabbit_Fall sets Fall_Link.
/// </summary>
public class Link_Animation : MonoBehaviour {
    private float Speed;
	// Use this for initialization
	void Start () {
        // Read once at start. The parent's own Start must have run first, otherwise this is the
        // default 0.
        Speed = gameObject.GetComponentInParent<Link_Rabbit_Fall>().Speed_Of_Link;  //Przypisanie do Speed z komponentu "Link_Rabbit_Fall" odpowiedni parametr
	}
	
	// Update is called once per frame
	void Update () {
        GetComponentInChildren<Animation>().CrossFade("Idle");  //Odtworzenie animacji
        if (gameObject.GetComponentInParent<Link_Rabbit_Fall>().Fall_Link)  //Sprawdzenie, czy odpowiedni parametr jest true
        {
            // The /100 and *100 cancel, giving Speed units per second.
            rigidbody.transform.Translate(-Vector3.forward * (Speed / 100) * Time.deltaTime * 100); //Przesunięcie obiektu
        }
	}
}
