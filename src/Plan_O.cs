using UnityEngine;

/// <summary>
/// Drops 20 to 24 Rabbit_Fall objects around this object's rigidbody position, with a random pause
/// between each.
/// </summary>
public class Plan_O : MonoBehaviour {

    public int Number_Of_Rabbits;
    public GameObject Rabbit_Fall;
    public int Min;
    public int Max;
    private Game_Controller Game_Controller;
    private float Next_Create;
    public float Plan_Speed_Factor;

	// Use this for initialization
	void Start () {
        GameObject GameControllerObject = GameObject.FindGameObjectWithTag("GameController");  //Obiekt odnoszący się do zmiennych z Game_Controller. Znalezienie obiektu po znaczniku GameController
        if (GameControllerObject != null) {       //Sprawdzanie, czy znaleziono obiekt
            Game_Controller = GameControllerObject.GetComponent<Game_Controller>();   //Przypisywanie komponentu, w którym zapisane są zmienne z Game_Controller do obiektu Game_Controller
        } else Debug.Log("Can not find 'Game_Controller'!");                    //Dla zabezpieczenia w przypadku nie znalezionego komponentu
        
        Number_Of_Rabbits = Random.Range(20, 25);
        // The first drop comes at an absolute time between Min and Max divided by the speed
        // factor, compared against Time.time.
        Next_Create = Random.Range(Min / Game_Controller.Game_Speed_Factor, Max / Game_Controller.Game_Speed_Factor);
        // Plan_Speed_Factor is set after the first line that divides by the controller's factor,
        // so that line does not depend on it.
        Plan_Speed_Factor = Game_Controller.Game_Speed_Factor;
	}
	
	// Update is called once per frame
	void Update () {
        // A zero Count forces a drop right away, so an empty field is never left waiting.
        if (Time.time >= Next_Create || Game_Controller.Count == 0)    //Sprawdzenie, czy czas gry przkroczył pseudolosową wartość lub G_C.Count == 0
        {
            if (Number_Of_Rabbits != 0) { //Sprawdzenie, czy w obiekcie jeszcze zostały króliki, których trzeba stworzyć
                Vector3 position = new Vector3(Random.Range(-13, 13), 0, 0);    //Wektor odpowiedzialy za zmiane pozycji
                // Spawns are placed relative to this object's rigidbody, so the wave needs a
                // Rigidbody component.
                Instantiate(Rabbit_Fall, rigidbody.position + position, rigidbody.rotation);    //Tworzenie obiektu w pozycji [rigidbody.position] + [zmienan position] z rotacją [zmienna rigidbody.rotation]
                --Number_Of_Rabbits;    //Zmiejszanie ilości króliczków, które trzeba stworzyć o jeden
                // Unlike the first delay, later pauses use the integer Range from Min to Max-1 and
                // are not scaled by game speed.
                Next_Create = Time.time + Random.Range(Min, Max);  //Obliczenie nowej pseudolosowej pauzy dla tworzenia następnego króliczka
                // Returning here skips the end check on any frame that drops a rabbit.
                return;
            }
        }
        // This also runs when the timer has not fired, so the wave can end as soon as both counts
        // are zero.
        if (Game_Controller.Count == 0 && Number_Of_Rabbits == 0)  //Sprawdzanie, czy za G_C.Count przypisaylo 0 i czy za Number_Of_Rabbits przypisalo 0
        {
            Destroy(gameObject);        //Zniszczyć obiekt
            Game_Controller.End_Plan = true;    //Przypisać do End_Plan wartość boolowska true
        }
	} 
}
