using UnityEngine;

public class ItemRotateSet : MonoBehaviour {
	
	public Vector3 v;
	// Use this for initialization
	void Start () {
		// Applies inspector-set Euler angles once at start.
		transform.localRotation = Quaternion.Euler(v);
	}
	

}
