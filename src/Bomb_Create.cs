/*
 * Each frame where other code has set Can_Create, spawns one Bomb_Shot and one Bomb_Explosion
 * copy, may reset the main camera's Camera_Shake, then clears the flag so each request spawns just
 * once.
 */
using UnityEngine;

public class Bomb_Create : MonoBehaviour {

	public GameObject Bomb_Shot;
	public GameObject Bomb_Explosion;
	public bool Can_Create = false;
	
	void Start () {
	
	}
	
	void Update () {
	
		if (Can_Create == true) {
			Instantiate(Bomb_Shot);
			Instantiate(Bomb_Explosion);

			// Number_Of_Shake 10 with Counter 7 gives 3, which is 6 or less, so the shake is set
			// back to 6 with Counter 0 and enabled; a larger gap is left as it is.
			if (GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera_Shake>().Number_Of_Shake - GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera_Shake>().Counter <= 6) {
					GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera_Shake>().Number_Of_Shake = 6;
					GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera_Shake>().Counter = 0;
					GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera_Shake>().enabled = true;
				}

			Can_Create = false;
		}

	}
}
