/*
 * Points at a random child of GameManager.GM.Hider while shrinking toward zero, and destroys
 * itself once small or when Hider has no children.
 */
using UnityEngine;



public class Object_Arrow : MonoBehaviour {

	// Base Value
	private Transform target;
	private bool b;

	
	private Vector3 v = new Vector3(0f, 0f, 0f);
	
	
	
	void FixedUpdate () {
		if(target != null){
			transform.LookAt(target.position);
			// Each step removes the fixedDeltaTime fraction of the scale; with 0.02 that is 2% per
			// step.
			transform.localScale = Vector3.Lerp(transform.localScale, v, Time.fixedDeltaTime);
			if(transform.localScale.x < 0.05f){Destroy(gameObject);}
		}else{
			if(GameManager.GM.Hider.childCount > 0){target = GameManager.GM.Hider.GetChild(Random.Range(0, GameManager.GM.Hider.childCount));}
			else{Destroy(gameObject);}
		}
	}
}
