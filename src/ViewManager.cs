/*
 * Static singleton VM that switches between login, menu and in-game screens by toggling top-level
 * UI objects. Start registers the instance, initializes Unity Ads on Android or iOS, shows the
 * gold total and enters the login view. Outside the Windows editor, inMenu also decides which ad
 * panel to show and has AppLovin load a rewarded interstitial when none is ready.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class ViewManager : MonoBehaviour {
	public static ViewManager VM;
	public UI_AlertText Alert,Info,Info2;
	public UI_CountText Count;
	public UIManager UM;
	public UILabel GoldText;
	
	public GameObject AlretPanel;
	
	public GameObject Menu;
	public GameObject Joystick;
	public GameObject Game;
	public GameObject InfoPanel;
	public GameObject Adview,Adview2;
	public GameObject Login;
	public GameObject Loading;
	public GameObject Reconnect;
	// Use this for initialization
	void Start () {
		// VM is assigned only here, so it is null until this Start runs.
		VM=this;
		if(Application.platform==RuntimePlatform.Android){
		Advertisement.Initialize("ANDROID_GAME_ID");
		}else if(Application.platform==RuntimePlatform.IPhonePlayer){
			Advertisement.Initialize("IOS_GAME_ID");
		}
		GoldText.text=""+GameManager.GM.getGold();
		VM.inLogin();
		Login.SetActive(true);
	}
	/// <summary>
	/// Leaves Login itself as it is; Start switches it on after this call. Zeroing the countdown
	/// ends any running count.
	/// </summary>
	public void inLogin(){
		Menu.SetActive(false);
		Joystick.SetActive(false);
		Game.SetActive(false);
		InfoPanel.SetActive(false);
		Reconnect.SetActive(true);
		UM.allClose();
		Count.dontCount();
	}
	public void inMenu(){
		Menu.SetActive(true);
		Joystick.SetActive(false);
		Game.SetActive(false);
		InfoPanel.SetActive(true);
		Login.SetActive(false);
		Reconnect.SetActive(false);
		if(Application.platform!=RuntimePlatform.WindowsEditor){
			if(Advertisement.IsReady() || AppLovin.IsIncentInterstitialReady()){
				// Random.Range(0,10) returns 0 to 9, so Adview2 is shown nine times in ten; on 0,
				// Adview is hidden instead.
				if(Random.Range(0,10)>=1){
					Adview2.SetActive(true);
				}else{
					VM.Adview.SetActive(false);
				}
			}else{		
				VM.Adview.SetActive(false);
			}
			if(!AppLovin.IsIncentInterstitialReady()){
				AppLovin.LoadRewardedInterstitial();
			}
		}
	}
	
	/// <summary>
	/// Reconnect and the ad panels keep their state; the HP display is reset to 0.
	/// </summary>
	public void inGame(){
		Menu.SetActive(false);

		
		Joystick.SetActive(true);
		Game.SetActive(true);
		InfoPanel.SetActive(true);
		Login.SetActive(false);
		GameManager.GM.HM.setHP(0);
	}
	public void ADdis(){
		Adview.SetActive(false);
	}
	/// <summary>
	/// Scene 0 is reloaded whether or not a connection existed.
	/// </summary>
	public void onReconnect(){
		if(PhotonNetwork.connected || PhotonNetwork.connecting){
			PhotonNetwork.Disconnect();
		}
		SceneManager.LoadScene(0);
	}
}
