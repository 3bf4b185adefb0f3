using UnityEngine;

/// <summary>
/// Linked-ball wave: spawns 15 to 19 balls at float X offsets, with gaps that shrink as game speed
/// rises.
/// </summary>
public class Plan_M : MonoBehaviour {
    public int Quantity;
    public float Rate;
    private float Next_Create;
    public GameObject Link_Ball;
    public Transform Source;
    private Game_Controller Game_Controller;
    private float Rand_Position_X;
    public float Plan_Speed_Factor;

	// Use this for initialization
	void Start () {
        GameObject GameControllerObject = GameObject.FindGameObjectWithTag("GameController");  //Obiekt odnoszący się do zmiennych z Game_Controller. Znalezienie obiektu po znaczniku GameController
        if (GameControllerObject != null) {       //Sprawdzanie, czy znaleziono obiekt
            Game_Controller = GameControllerObject.GetComponent<Game_Controller>();   //Przypisywanie komponentu, w którym zapisane są zmienne z Game_Controller do obiektu Game_Controller
        } else Debug.Log("Can not find 'Game_Controller'!");                    //Dla zabezpieczenia w przypadku nie znalezionego komponentu

        Plan_Speed_Factor = Game_Controller.Game_Speed_Factor;
        // A higher game speed gives shorter gaps.
        Rate /= Game_Controller.Game_Speed_Factor;
        Next_Create = 0;
        // The upper bound is exclusive, giving 15 to 19.
        Quantity = Random.Range(15, 20);
	}
	
	// Update is called once per frame
	void Update () {
        if (Quantity > 0)   //Sprawdzanie, czy quantity nie spadło poniżej zera
        {
            if (Time.time > Next_Create)    //Kiedy zegar przekroczy zapisane w Next_Create
            {
                // The float overload includes both ends, so the X offset can be anything from
                // -9.34 to 8.32.
                Rand_Position_X = Random.Range(-9.34F, 8.32F);    //Obliczanie pseudolosowej pozycji na osi X
                Vector3 position = new Vector3(Rand_Position_X, 0, 0);    //Wektor odpowiedzialy za zmiane pozycji
                Instantiate(Link_Ball, Source.position + position, Source.localRotation);      //Tworzenie obiektu w [zmienna Source] + [zmienna position] z rotacją [zmienna Source] 
            
                // The gap ranges from Rate-0.3 to Rate, and can fall below zero when the scaled
                // Rate is under 0.3.
                Next_Create = Time.time + Random.Range(Rate - 0.3F, Rate);     //Przypisanie do Next_Create kolejnego tworzenia się obiektu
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
