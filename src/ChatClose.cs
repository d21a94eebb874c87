/*
 * Toggles a chat panel and its button together on click, switching the UITexture between two
 * textures to mark the state.
 */
using UnityEngine;

public class ChatClose : MonoBehaviour {
	
	public GameObject Chat;
	
	
	public GameObject ChatButton;
	
	public Texture UT1;
	public Texture UT2;
	
	public UITexture UT;

	
	public void OnClicked () {
		if (Chat.GetActive()) {
			Chat.SetActive(false);
			ChatButton.SetActive(false);
			UT.mainTexture = UT2;
		} else {
			Chat.SetActive(true);
			ChatButton.SetActive(true);
			UT.mainTexture = UT1;
		}
	}

}
