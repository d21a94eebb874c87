/*
 * Forces the attached UILabel to a single line when the object starts.
 */
using UnityEngine;

public class Multifalse : MonoBehaviour {

	void Start () {
		GetComponent<UILabel>().multiLine = false;
		GetComponent<UILabel>().maxLineCount = 1;
	}
}
