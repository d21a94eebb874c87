using UnityEngine;

public class Hit : MonoBehaviour {

	bool mine;
	// Use this for initialization
	void Start () {
		// Marker removes itself two seconds after spawning.
		Invoke("destroythis",2f);
	}
	void destroythis(){
		Destroy(gameObject);
	}
}
