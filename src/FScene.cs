/*
 * Sets the Android keyboard to pan the view rather than go full screen, then loads build scene
 * index 1.
 */
using UnityEngine;

public class FScene : MonoBehaviour {

    void Awake() {
        AndroidKeyboardManager.Install();

        AndroidKeyboard.AdditionalOptions.fullScreen = false;
        AndroidKeyboard.AdditionalOptions.softInputMode = AndroidKeyboard.InputAdjustType.SOFT_INPUT_ADJUST_PAN;
    }
	// Use this for initialization
	void Start () {
	
		UnityEngine.SceneManagement.SceneManager.LoadScene (1);
	
	}
	
}
