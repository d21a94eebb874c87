using UnityEngine;

public class MusicOption : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Shows the stored music volume, or 0.5 when none is saved.
		GetComponent<UISlider>().value = AvoEx.EncryptPrefs.GetFloat("Music", 0.5f);
	}
}
