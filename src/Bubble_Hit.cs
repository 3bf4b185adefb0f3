using UnityEngine;

/// <summary>
/// Shrinks a bubble smoothly by 10% each time Can_Scale is set, while keeping its bubble animation
/// playing.
/// </summary>
public class Bubble_Hit : MonoBehaviour {
    private float Get_Scale;
    private float Set_Scale;
    private float Temp_Scale;
    public bool Can_Scale;

	// Use this for initialization
	void Start () {
        Get_Scale = transform.localScale.x; //Przypisanie do Get_Scale rozmiar obiektu
        Set_Scale  = Get_Scale; //Przypisanie do Set_Scale obiektu, który dalej będzie pluł
        Temp_Scale = Set_Scale;     //Przypisanie do Temp_Scale obiektu, który dalej będzie pluł
	}
	
	// Update is called once per frame
	void Update () {
        // CrossFade is called every frame, so the animation keeps running continuously.
        gameObject.GetComponentInChildren<Animation>().CrossFade("Bubble_Anim");    //Odtwarzanie animacji
        transform.localScale = new Vector3(Set_Scale, Set_Scale, Set_Scale);    //Zmiana Size obiektu na Set_Scale
        if (Can_Scale)  //Pytania się tego zmiennego
        {
            // Each hit lowers the target scale by 10%, e.g. 1.0 becomes about 0.909.
            Temp_Scale /= 1.1f; //Zmniejszenie obiektu
            Can_Scale = false;      //Do tego momentu znowu nie możnia skalować kolejny raz
        }
        // The visible scale eases down by 1% per frame until it reaches the target, where it snaps
        // to the exact value.
        if (Set_Scale > Temp_Scale) Set_Scale /= 1.01f;     //Zmniejszać, jeżeli Set_Scale jest większy za Temp_Scale
        else Set_Scale = Temp_Scale;                        //Ustalanie zmiany rozmiaru obiektu na Temp_Scale, żeby nie zgubić danych 
	}
}
