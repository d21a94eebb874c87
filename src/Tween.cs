/*
 * Spins the object two degrees about its Y axis every physics step.
 */
using UnityEngine;

public class Tween : MonoBehaviour {

	Vector3 v = new Vector3(0,2,0);
	void Start()
    {
	}

	void FixedUpdate()
    {
		transform.Rotate(v);
	}
}
