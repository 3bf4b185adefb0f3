using UnityEngine;

/// <summary>
/// Gives an object a random uniform scale and sets its Enemy_Health by which third of the Min to
/// Max range the scale falls in.
/// </summary>
public class Random_Scale : MonoBehaviour {
    public float Min_Scale;
    public float Max_Scale;
	// Use this for initialization
	void Start () {
        // The float overload includes both ends of the range.
        float Rand_Scale = Random.Range(Min_Scale, Max_Scale);  //Liczba pseudolosowa od Min_Scale do Max_Scale
        Vector3 Vector_Rand_Scale = new Vector3(Rand_Scale, Rand_Scale, Rand_Scale);    //Wektor dla skalowania obiektu
        transform.localScale = Vector_Rand_Scale;  // Skalowanie obiektu
        // Example: with Min 1 and Max 4, the thirds are at 2 and 3.
        float Range_Scale = Mathf.Abs(Max_Scale - Min_Scale) / 3;   //Znalezienie "strefy", w ktorej znajduje się pseoludowolojowa liczba
        //Przypisywanie liczby punktów zdrowia obiektowi w zależności od jego rozmiaru
        if (Rand_Scale <= Min_Scale + Range_Scale)
        {
            // Objects tagged Bubble get more health at each size than everything else, e.g. 5
            // against 2 in the smallest third.
            if (gameObject.tag == "Bubble") gameObject.GetComponent<Enemy_Health>().Health = 5;
            else gameObject.GetComponent<Enemy_Health>().Health = 2;
        }
        else if (Rand_Scale > Min_Scale + Range_Scale && Rand_Scale < Min_Scale + 2 * Range_Scale)
        {
            if (gameObject.tag == "Bubble") gameObject.GetComponent<Enemy_Health>().Health = 7;
            else gameObject.GetComponent<Enemy_Health>().Health = 3;
        }
        else if (Rand_Scale >= Min_Scale + 2 * Range_Scale)
        {
            if (gameObject.tag == "Bubble") gameObject.GetComponent<Enemy_Health>().Health = 10;
            else gameObject.GetComponent<Enemy_Health>().Health = 5;
        }
	} 
	
	// Update is called once per frame
	void Update () {
	
	}
}
