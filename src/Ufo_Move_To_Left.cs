/*
 * Moves a UFO left each frame at 100/Speed units per second, after Speed is divided by the speed
 * factor of the first UFO plan clone found.
 */
using UnityEngine;

public class Ufo_Move_To_Left : MonoBehaviour {
    public float Speed;
	// Use this for initialization
	void Start () {
        if (GameObject.Find("Plan_J(Clone)")) Speed /= GameObject.Find("Plan_J(Clone)").GetComponent<Plan_J>().Plan_Speed_Factor;
        else if (GameObject.Find("Plan_N(Clone)")) Speed /= GameObject.Find("Plan_N(Clone)").GetComponent<Plan_N>().Plan_Speed_Factor;
	}
	
	// Update is called once per frame
	void Update () {
        rigidbody.transform.Translate(-Vector3.right / Speed * Time.deltaTime * 100);
	}
}
