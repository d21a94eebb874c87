using UnityEngine;

public class FollowCamera : MonoBehaviour {

	// The local player's ViewPoint, or null.
	public Transform Target;
	// Where the camera stands when it has no target.
	public Transform AL;

	void LateUpdate () {
		Transform t=Target;
		if(t==null)t=AL;
		if(t!=null){
			transform.position=t.position;
			transform.rotation=t.rotation;
		}
	}
}
