/*
 * Finds a Head transform five levels deep under the first child, or under the second if the first
 * has no children.
 */
using UnityEngine;

public class HeadFind : MonoBehaviour {

	public Transform Head;
	// Use this for initialization
	void Start () {
		// If neither child has children, Head keeps whatever value it already holds.
		if(transform.GetChild(0).childCount > 0)
		{
			Head = transform.GetChild(0).GetChild(0).GetChild(0).GetChild(0).GetChild(0);
		}
		else if(transform.GetChild(1).childCount > 0)
		{
			Head = transform.GetChild(1).GetChild(0).GetChild(0).GetChild(0).GetChild(0);
		}
	}
	

}
