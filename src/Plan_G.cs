using UnityEngine;

/// <summary>
/// Rock wave: 30 to 39 rocks, each picked at random between Rock_1 and Rock_2, spaced by Rate
/// scaled by game speed.
/// </summary>
public class Plan_G : MonoBehaviour {
    public int Quantity;
    public float Rate;
    private float Next_Create;
    public GameObject Rock_1;
    public GameObject Rock_2;
    public Transform Source;
    private Game_Controller Game_Controller;
    public float Plan_Speed_Factor;

	// Use this for initialization
	void Start () {
        GameObject GameControllerObject = GameObject.FindGameObjectWithTag("GameController");  //Obiekt odnoszący się do zmiennych z Game_Controller. Znalezienie obiektu po znaczniku GameController
        if (GameControllerObject != null) {       //Sprawdzanie, czy znaleziono obiekt
            Game_Controller = GameControllerObject.GetComponent<Game_Controller>();   //Przypisywanie komponentu, w którym zapisane są zmienne z Game_Controller do obiektu Game_Controller
        } else Debug.Log("Can not find 'Game_Controller'!");                    //Dla zabezpieczenia w przypadku nie znalezionego komponentu

        Plan_Speed_Factor = Game_Controller.Game_Speed_Factor;
        // A faster game gives a shorter spawn gap, e.g. Rate 1.0 at factor 2 gives 0.5 seconds.
        Rate /= Game_Controller.Game_Speed_Factor;
        Next_Create = 0;
        // The upper bound is exclusive, so the result is 30 to 39.
        Quantity = Random.Range(30, 40);
	}
	
	// Update is called once per frame
	void Update () {
        if (Quantity > 0)   //Sprawdzanie, czy quantity nie spadło poniżej zera
        {
            if (Time.time > Next_Create)    //Kiedy zegar przekroczy zapisane w Next_Create
            {
                // The X offset is -30 to 29, which leans left, mirroring the rightward range used
                // by Plan_H.
                Vector3 position = new Vector3(Random.Range(-30, 10), 0, 0);    //Wektor odpowiedzialy za zmiane pozycji
                // This gives only 1 or 2, so one of the two rock prefabs is always created.
                int Random_I = Random.Range(1, 3);  //ilość różnych obiektów dla wyboru   
                if (Random_I == 1) Instantiate(Rock_1, Source.position + position, Source.localRotation);      //Tworzenie obiektu w [zmienna Source] + [zmienna position] z rotacją [zmienna Source] 
                else if (Random_I == 2) Instantiate(Rock_2, Source.position + position, Source.localRotation);  //Tworzenie obiektu w [zmienna Source] + [zmienna position] z rotacją [zmienna Source] 
                
                Next_Create = Time.time + Rate;     //Przypisanie do Next_Create kolejnego tworzenia się obiektu
                --Quantity;  //Zmniejszanie Quantity, żeby tworzenie obiektu sie zatrzymało po osiągnięciu zera
            }
        }
        else if (Game_Controller.Count == 0 && Quantity == 0)  //Sprawdzanie, czy Quantity i G_C.Count sa 0
        {
            Destroy(gameObject);     //Zniszczyć obiekt
            Game_Controller.End_Plan = true;      //Przypisanie End_Plan wartosci logicznej true
        }
	}
}
