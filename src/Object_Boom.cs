/*
 * A projectile that spawns an Explosion from Resources when it hits anything other than its owner,
 * or despawns after three seconds.
 */
using UnityEngine;

public class Object_Boom : MonoBehaviour {

	// Base Value
	private Player_Controller PC;
	
	
	public void Setting (Player_Controller p) {
		PC = p;
		Invoke("dis", 3f);
	}

	public void OnCollisionEnter(Collision coll){
		// Setting must be called before any collision, because PC is dereferenced here.
		if(coll.transform != PC.transform){
			GameObject f = Instantiate(Resources.Load("Object/Explosion"), transform.position, Quaternion.identity) as GameObject;
			f.GetComponent<Explosion>().Setting(PC);
			Destroy(gameObject);
		}
	}

	void dis () {
		Destroy(gameObject);
	}
}
