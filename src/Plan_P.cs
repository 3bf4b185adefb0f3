using UnityEngine;

/// <summary>
/// Drops 4 to 6 Rabbits objects near this object's rigidbody, with a random pause between drops,
/// then ends the wave.
/// </summary>
public class Plan_P : MonoBehaviour {

    public int Number_Of_Rabbits;
    public GameObject Rabbits;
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

        // The upper bound is exclusive, giving 4 to 6.
        Number_Of_Rabbits = Random.Range(4, 7);
        // The first drop happens at an absolute time between Min and Max divided by the speed
        // factor.
        Next_Create = Random.Range(Min / Game_Controller.Game_Speed_Factor, Max / Game_Controller.Game_Speed_Factor);
        Plan_Speed_Factor = Game_Controller.Game_Speed_Factor;
	}
	
	// Update is called once per frame
	void Update () {
        // A zero Count bypasses the timer and drops a rabbit at once.
        if (Time.time >= Next_Create || Game_Controller.Count == 0)    //Sprawdzenie, czy czas gry przkroczył pseudolosową wartość lub G_C.Count == 0
        {
                if (Number_Of_Rabbits != 0)
                { //Sprawdzenie, czy w obiekcie jeszcze zostały króliki, których trzeba stworzyć
                    Vector3 position = new Vector3(Random.Range(-10, 10), 0, 0);    //Wektor odpowiedzialy za zmiane pozycji
                    // Spawns are placed relative to this object's rigidbody, so a Rigidbody
                    // component is required.
                    Instantiate(Rabbits, rigidbody.position + position, rigidbody.rotation);    //Tworzenie obiektu w pozycji [rigidbody.position] + [zmienan position] z rotacją [zmienna rigidbody.rotation]
                    --Number_Of_Rabbits;    //Zmiejszanie ilości króliczków, które trzeba stworzyć o jeden
                    // Later pauses use the integer Range from Min to Max-1, which excludes Max and
                    // is not scaled by game speed.
                    Next_Create = Time.time + Random.Range(Min, Max);  //Obliczenie nowej pseudolosowej pauzy dla tworzenia następnego króliczka
                    // Returning here means the end check is skipped on any frame that drops a
                    // rabbit.
                    return;
                }
        }
        // This is checked even when the timer has not fired, so the wave ends as soon as both
        // counts reach zero.
        if (Game_Controller.Count == 0 && Number_Of_Rabbits == 0)  //Sprawdzanie, czy za G_C.Count przypisaylo 0 i czy za Number_Of_Rabbits przypisalo 0
        {
            Destroy(gameObject);        //Zniszczyć obiekt
            Game_Controller.End_Plan = true;    //Przypisać do End_Plan wartość boolowska true
        }
	} 
}
