using UnityEngine;

/// <summary>
/// UFO wave of 8 or 9 UFOs. Each is offset on Z by 3 to 6 units; the next is spawned early if no
/// enemies remain.
/// </summary>
public class Plan_J : MonoBehaviour {
    public int Quantity;
    public float Rate;
    private float Next_Create;
    public GameObject Ufo;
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
        Rate /= Game_Controller.Game_Speed_Factor;
        Next_Create = 0;
        // The upper bound is exclusive, giving 8 or 9.
        Quantity = Random.Range(8, 10);
	}
	
	// Update is called once per frame
	void Update () {
        if (Quantity > 0)   //Sprawdzanie, czy quantity nie spadło poniżej zera
        {
            // A zero Count skips the wait, so an empty screen is refilled at once.
            if (Time.time > Next_Create || Game_Controller.Count == 0)    //Kiedy zegar przekroczy zapisane w Next_Create
            {
                // The integer overload yields 3 to 6, which is stored as a float.
                float Gap = Random.Range(3, 7);    //Pseudolosowy rozmiar gapy między ufami
                Vector3 position = new Vector3(0, 0, Gap);    //Wektor odpowiedzialy za zmiane pozycji
                Instantiate(Ufo, Source.position + position, Source.localRotation);      //Tworzenie obiektu w [zmienna Source] + [zmienna position] z rotacją [zmienna Source] 
                // The gap is drawn from Rate minus 2/factor up to Rate, e.g. Rate 4 at factor 1
                // gives 2 to 4 seconds. Small Rates can make the lower bound negative.
                Next_Create = Time.time + Random.Range(Rate - 2f / Plan_Speed_Factor, Rate);     //Przypisanie do Next_Create kolejnego tworzenia się obiektu - W ciągu pomniejszonej gapy i zwykłej gapy
                --Quantity;  //Zmniejszanie Quantity, żeby tworzenie obiektu sie zatrzymało po osiągnięciu zera
            }
        }
        else if (Game_Controller.Count == 0 && Quantity == 0)  //Sprawdzanie, czy Quantity i G_C.Count sa 0
        {
            Destroy(gameObject);     //Zniszczyć obiekt
            Game_Controller.End_Plan = true;      //Przypisanie End_Plan wartosci logicznist true
        }
    }
}
