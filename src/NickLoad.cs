/*
 * Shows the player's nickname on a label and tints the label and its button with a colour stored
 * in encrypted prefs, white by default; a new random colour costs 50 gold.
 */
using UnityEngine;

public class NickLoad : MonoBehaviour {

	// Component
	private UILabel UL;
	private UIButton UB;

	// RGB colored
	public ParticleSystem PS;


	void OnEnable () {
		if(GameManager.GM != null){
			if(UL == null){UL = GetComponent<UILabel>();}
			if(UB == null){UB = GetComponent<UIButton>();}
			UL.text = GameManager.GM.NickName;
			setColor();
		}
	}

	void Start () {
		// Re-runs OnEnable after one second, for the case where GameManager.GM was still null when
		// the object was enabled.
		Invoke("OnEnable", 1f);
	}


	void setColor () {

		if(UL == null){UL = GetComponent<UILabel>();}
		if(UB == null){UB = GetComponent<UIButton>();}

		Color c = new Color(AvoEx.EncryptPrefs.GetFloat("r", 1f), AvoEx.EncryptPrefs.GetFloat("g", 1f), AvoEx.EncryptPrefs.GetFloat("b", 1f));

		// Color Assignment
		UB.defaultColor = c;
		UL.color = c;
	}

	public void getColor () {

		if(GameManager.GM.getGold() >= 50){
			GameManager.GM.addGold(-50);
			// Each channel is drawn independently in 0 to 1, so the result can be any opaque
			// colour.
			AvoEx.EncryptPrefs.SetFloat("r", Random.Range(0, 1f));
			AvoEx.EncryptPrefs.SetFloat("g", Random.Range(0, 1f));
			AvoEx.EncryptPrefs.SetFloat("b", Random.Range(0, 1f));
			AvoEx.EncryptPrefs.Save();
			
			// Particle
			if(PS.isPlaying){PS.Stop();}
			PS.Play();
			setColor();
		}else{ViewManager.VM.Info.addText(LangManager.LM.getLang("needcoin"), 3f);}
	}
}
