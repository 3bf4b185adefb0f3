using UnityEngine;

/// <summary>
/// Bubble wave: 50 to 59 bubbles, with each one more than 4 units on X away from the previous one.
/// </summary>
public class Plan_L : MonoBehaviour {
    public int Quantity;
    public float Rate;
    private float Next_Create;
    private float Temp_Rand_Position_X;
    private float Rand_Position_X;
    public GameObject Bubble;
    public Transform Source;
    private Game_Controller Game_Controller;
    public float Plan_Speed_Factor;

	// Use this for initialization
    void Start()
    {
        GameObject GameControllerObject = GameObject.FindGameObjectWithTag("GameController");  //Obiekt odnoszący się do zmiennych z Game_Controller. Znalezienie obiektu po znaczniku GameController
        if (GameControllerObject != null)
        {       //Sprawdzanie, czy znaleziono obiekt
            Game_Controller = GameControllerObject.GetComponent<Game_Controller>();   //Przypisywanie komponentu, w którym zapisane są zmienne z Game_Controller do obiektu Game_Controller
        }
        else Debug.Log("Can not find 'Game_Controller'!");                    //Dla zabezpieczenia w przypadku nie znalezionego komponentu

        Plan_Speed_Factor = Game_Controller.Game_Speed_Factor;
        // A faster game shrinks the base spawn gap.
        Rate /= Game_Controller.Game_Speed_Factor;
        Next_Create = 0;
        // The upper bound is exclusive, giving 50 to 59.
        Quantity = Random.Range(50, 60);
    }
	
	// Update is called once per frame
    void Update()
    {
        if (Quantity > 0)   //Sprawdzanie, czy quantity nie spadło poniżej zera
        {
            if (Time.time > Next_Create)    //Kiedy zegar przekroczy zapisane w Next_Create
            {
                // On the first pass the previous X is 0, so the first bubble cannot land within -4
                // to 4.
                Temp_Rand_Position_X = Rand_Position_X;     //Zapisywanie w Temp_Rand_Position_X wartośći Rand_Position_X
                // The integer overload gives -11 to 14.
                Rand_Position_X = Random.Range(-11, 15);    //Pseudolosowa pozycja na osi X
                Vector3 position = new Vector3(Rand_Position_X, 0, 0);    //Wektor odpowiedzialy za zmiane pozycji
                // A rejected position consumes no Quantity and keeps Next_Create, so a new X is
                // tried on the next frame, against the last spawned X, which is put back.
                if (Mathf.Abs(Rand_Position_X - Temp_Rand_Position_X) > 4)     //Żeby obiekty nie tworzyły się zbyt blisko
                {
                    Instantiate(Bubble, Source.position + position, Source.localRotation);      //Tworzenie obiektu w [zmienna Source] + [zmienna position] z rotacją [zmienna Source] 
                    // The gap ranges from Rate-0.3 to Rate, and can go negative when the scaled
                    // Rate is below 0.3.
                    Next_Create = Time.time + Random.Range(Rate - 0.3F, Rate);     //Przypisanie do Next_Create kolejnego tworzenia się obiektu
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
