/*
 * Whenever enabled, hides every child, then shows one at random.
 */
using UnityEngine;

public class TransDynamic : MonoBehaviour
{

	void OnEnable ()
	{
	    for (int i = 0; i < transform.childCount; i++)
	    {
	        transform.GetChild(i).gameObject.SetActive(false);
	    }

	    // Integer Random.Range excludes its max, so any child index can be picked.
	    transform.GetChild(Random.Range(0, transform.childCount)).gameObject.SetActive(true);
	}
}
