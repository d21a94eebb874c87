/*
 * On click, blacks out the texture and disables its collider for half a second, then restores
 * both.
 */
using UnityEngine;



public class PickButton : MonoBehaviour {

	private UITexture UT;
	private BoxCollider BC;


	// Button Action
	public void OnClicked () {

		if(UT == null){UT = GetComponent<UITexture>();}
		if(BC == null){BC = GetComponent<BoxCollider>();}

		UT.color = Color.black;
		BC.enabled = false;
		Invoke("Active", 0.5f);
	}

	private void Active () {
		UT.color = Color.white;
		BC.enabled = true;
	}
}
