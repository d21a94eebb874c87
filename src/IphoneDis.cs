/*
 * Deactivates its own GameObject at start when running on iPhone.
 */
using UnityEngine;

public class IphoneDis : MonoBehaviour {

	// Use this for initialization
    void Start()
    {
        if(Application.platform == RuntimePlatform.IPhonePlayer)
        {
            gameObject.SetActive(false);
        }
    }
}
