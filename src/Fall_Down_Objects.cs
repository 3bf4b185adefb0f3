using UnityEngine;

/// <summary>
/// Gives the object a single starting velocity along its forward axis. After that, physics alone
/// moves it.
/// </summary>
public class Fall_Down_Objects : MonoBehaviour {

    public float Speed;
	// Use this for initialization
	void Start () {
        rigidbody.velocity = transform.forward * Speed;
	}
	
	// Update is called once per frame
	void Update () {
        
	}
}
