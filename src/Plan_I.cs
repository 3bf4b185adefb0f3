using UnityEngine;

/// <summary>
/// Rock wave that spreads 30 to 39 rocks so that consecutive ones are more than 3 units apart on X,
/// with randomised gaps.
/// </summary>
public class Plan_I : MonoBehaviour {
    public int Quantity;
    public float Rate;
    private float Next_Create;
    private float Rand_Position_X;
    private float Temp_Rand_Position_X;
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
        }else Debug.Log("Can not find 'Game_Controller'!");                    //Dla zabezpieczenia w przypadku nie znalezionego komponentu

        Plan_Speed_Factor = Game_Controller.Game_Speed_Factor;
        // A faster game shrinks the maximum gap used below.
        Rate /= Game_Controller.Game_Speed_Factor;
        Next_Create = 0;
        Quantity = Random.Range(30, 40);
	}
	
	// Update is called once per frame
	void Update () {
        if (Quantity > 0)   //Sprawdzanie, czy quantity nie spadło poniżej zera
        {
            if (Time.time > Next_Create)    //Kiedy zegar przekroczy zapisane w Next_Create
            {
                // The previous X is kept so the next spawn can be compared against it. On the
                // first pass it is 0.
                Temp_Rand_Position_X = Rand_Position_X; 
                // The integer overload gives -11 to 14.
                Rand_Position_X = Random.Range(-11, 15);    //Generowanie pseudolosowej liczby całkowitej
                Vector3 position = new Vector3(Rand_Position_X, 0, 0);    //Wektor odpowiedzialy za zmiane pozycji
                int Random_I = Random.Range(1, 3);  //ilość różnych obiektów dla wyboru
                // A rejected position spawns nothing and leaves Next_Create and Quantity
                // unchanged, so another X is drawn on the next frame; the last spawned X is put
                // back, so that draw is compared with it.
                if (Mathf.Abs(Rand_Position_X - Temp_Rand_Position_X) > 3) { //Warunek sprawdzający, czy meteoryty nie będą podchodzić zbyt blisko siebie
                    if (Random_I == 1) Instantiate(Rock_1, Source.position + position, Source.localRotation);      //Tworzenie obiektu w [zmienna Source] + [zmienna position] z rotacją [zmienna Source] 
                    else if (Random_I == 2) Instantiate(Rock_2, Source.position + position, Source.localRotation);  //Tworzenie obiektu w [zmienna Source] + [zmienna position] z rotacją [zmienna Source] 
                
                    // The gap is drawn from 0.1 to Rate. If a scaled Rate falls below 0.1, the
                    // bounds are reversed.
                    Next_Create = Time.time + Random.Range(0.1F, Rate);     //Przypisanie do Next_Create kolejnego tworzenia się obiektu
                    --Quantity;  //Zmniejszanie Quantity, żeby tworzenie obiektu sie zatrzymało po osiągnięciu zera
                }
                else Rand_Position_X = Temp_Rand_Position_X;
            }
        }
        else if (Game_Controller.Count == 0 && Quantity == 0)  //Sprawdzanie, czy Quantity i G_C.Count sa 0
        {
            Destroy(gameObject);     //Zniszczyć obiekt
            Game_Controller.End_Plan = true;      //Przypisanie End_Plan wartosci logicznej true
        }
	}
}
