using UnityEngine;

/// <summary>
/// Wave that drops 30 to 39 copies of Rabbit one at a time, then removes itself and sets End_Plan
/// once the controller's Count reaches zero.
/// </summary>
public class Plan_F : MonoBehaviour {

    public int Quantity;
    public float Rate;
    private float Next_Create;
    public GameObject Rabbit;
    public Transform Source;
    private Game_Controller Game_Controller;
    public float Plan_Speed_Factor;

	// Use this for initialization
	void Start () {
        GameObject GameControllerObject = GameObject.FindGameObjectWithTag("GameController");  //Obiekt odnoszący się do zmiennych z Game_Controller. Znalezienie obiektu po znaczniku GameController
        if (GameControllerObject != null) {       //Sprawdzanie, czy znaleziono obiekt
            Game_Controller = GameControllerObject.GetComponent<Game_Controller>();   //Przypisywanie komponentu, w którym zapisane są zmienne z Game_Controller do obiektu Game_Controller
        } else Debug.Log("Can not find 'Game_Controller'!");                    //Dla zabezpieczenia w przypadku nie znalezionego komponentu

        // Stored so spawned objects can read the speed factor from this wave's clone. A zero
        // Game_Speed_Factor would make Rate infinite.
        Plan_Speed_Factor = Game_Controller.Game_Speed_Factor;
        // A higher game speed shortens the gap between spawns, e.g. Rate 1.0 with factor 2 gives
        // 0.5 seconds.
        Rate /= Game_Controller.Game_Speed_Factor;
        Next_Create = 0;
        // The integer Random.Range excludes its upper bound, so this yields 30 to 39.
        Quantity = Random.Range(30, 40);
	}
	
	// Update is called once per frame
	void Update () {
        if (Quantity > 0)   //Sprawdzanie, czy quantity nie spadło poniżej zera
        {
            if (Time.time > Next_Create)    //Kiedy zegar przekroczy zapisane w Next_Create
            {
                // The integer overload gives an X offset from -10 to 29, so spawns lean to the
                // right of Source.
                Vector3 position = new Vector3(Random.Range(-10, 30), 0, 0);    //Wektor odpowiedzialy za zmiane pozycji
                Instantiate(Rabbit, Source.position + position, Source.localRotation);      //Tworzenie obiektu w [zmienna Source] + [zmienna position] z rotacją [zmienna Source] 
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
