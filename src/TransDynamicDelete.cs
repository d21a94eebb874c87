/*
 * Whenever enabled, hides or shows the first child at random.
 */
using UnityEngine;

public class TransDynamicDelete : MonoBehaviour
{

    void OnEnable()
    {
        // Random.Range(0, 3) gives 0, 1 or 2, so the child is hidden one time in three.
        if (Random.Range(0, 3) == 1)
        {
            transform.GetChild(0).gameObject.SetActive(false);
        }
        else
        {
            transform.GetChild(0).gameObject.SetActive(true);
        }
    }
}
