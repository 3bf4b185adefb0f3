/*
 * Tilts the rock by Angle at start, then slides it each frame along its tilted local up axis, so
 * it moves diagonally.
 */
using UnityEngine;

public class Rock_Move_Diagonal : MonoBehaviour {
    public float Speed;
    public float Angle;

	// Use this for initialization
	void Start () {
        rigidbody.transform.Rotate(Vector3.forward, -Angle);

        if(GameObject.Find("Plan_G(Clone)")) Speed /= GameObject.Find("Plan_G(Clone)").GetComponent<Plan_G>().Plan_Speed_Factor;
        if (GameObject.Find("Plan_H(Clone)")) Speed /= GameObject.Find("Plan_H(Clone)").GetComponent<Plan_H>().Plan_Speed_Factor;
        if (GameObject.Find("Plan_I(Clone)")) Speed /= GameObject.Find("Plan_I(Clone)").GetComponent<Plan_I>().Plan_Speed_Factor;
	}
	
	// Update is called once per frame
	void Update () {
        // Speed divides the step: with Speed 50, the rock covers 2 units per second.
        rigidbody.transform.Translate(Vector3.up / Speed * Time.deltaTime * 100);
	}
}
