/*
 * Every 0.2 seconds, turns this object to face the main camera's position.
 */
using UnityEngine;

public class NameViewCamera : MonoBehaviour {
	
	void Start () {
		InvokeRepeating("ViewCameraInvoke", 0.2f, 0.2f);
	}

	void ViewCameraInvoke () {
		transform.LookAt(Camera.main.transform.position);
	}
}
