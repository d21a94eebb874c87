/*
 * Toggles the lobby's UI panels and locks three buttons (server, channel, option) behind a fill
 * timer. Awake caches each button's collider and texture and locks them on every Awake except the
 * first one flagged by StaticManager.firstexe. It then starts BFill, which grows the fill until
 * full and re-enables the colliders. The Tagger, Object and Shop toggles show one of those panels
 * at a time and fall back to JoinPanel when it closes.
 */
using UnityEngine;

public class UIManager : MonoBehaviour {
	public GameObject Option,Server,List,List2,NickChange,Channel,ChannelB,ServerB,OptionB,TaggerPanel,ObjectPanel,ShopPanel,JoinPanel;
	/// <summary>
	/// Textures of ServerB, ChannelB and OptionB, cached in Awake; their fillAmount shows unlock
	/// progress.
	/// </summary>
	UITexture ST,CT,OT;
	/// <summary>
	/// Colliders of the same buttons; SB.enabled acts as the flag for whether all three are
	/// unlocked.
	/// </summary>
	BoxCollider SB,CB,OB;
	/// <summary>
	/// Closing TaggerPanel brings JoinPanel back; opening it hides Object, Shop and Join.
	/// </summary>
	public void TaggerOpen(){
		if(TaggerPanel.activeSelf){
			TaggerPanel.SetActive(false);
			JoinPanel.SetActive(true);
		}else{

			TaggerPanel.SetActive(true);
			ObjectPanel.SetActive(false);
			ShopPanel.SetActive(false);
			JoinPanel.SetActive(false);
		}
	}
	/// <summary>
	/// Same toggle as TaggerOpen, for ObjectPanel.
	/// </summary>
	public void ObjectOpen(){
		if(ObjectPanel.activeSelf){
			ObjectPanel.SetActive(false);
			JoinPanel.SetActive(true);
		}else{
			TaggerPanel.SetActive(false);
			ObjectPanel.SetActive(true);
			ShopPanel.SetActive(false);
			JoinPanel.SetActive(false);
		}
	}
	/// <summary>
	/// Same toggle as TaggerOpen, for ShopPanel.
	/// </summary>
	public void ShopOpen(){
		if(ShopPanel.activeSelf){
		ShopPanel.SetActive(false);
		JoinPanel.SetActive(true);
	}else{
			TaggerPanel.SetActive(false);
			ObjectPanel.SetActive(false);
			ShopPanel.SetActive(true);
			JoinPanel.SetActive(false);
		}
	}
	void Awake () {
		if(SB==null){
			SB=ServerB.GetComponent<BoxCollider>();
		}
		if(CB==null){
			CB=ChannelB.GetComponent<BoxCollider>();
		}
		if(OB==null){
			OB=OptionB.GetComponent<BoxCollider>();
		}
		if(ST==null){
			ST=ServerB.GetComponent<UITexture>();
		}
		if(CT==null){
			CT=ChannelB.GetComponent<UITexture>();
		}
		if(OT==null){
			OT=OptionB.GetComponent<UITexture>();
		}
		// Skipped on the first Awake so the buttons start usable; any later Awake locks them until
		// BFill refills.
		if(!StaticManager.firstexe){
			BWait();
		}
		// BFill adds 0.007 fill every 0.1 s, so an empty button needs about 143 ticks, roughly 14.3
		// seconds, to unlock.
		InvokeRepeating("BFill",0.1f,0.1f);
		// Cleared after the check so later Awake calls go through BWait.
		StaticManager.firstexe=false;
	}
	/// <summary>
	/// Runs after Awake and leaves only JoinPanel showing among the four main panels.
	/// </summary>
	void Start () {
		TaggerPanel.SetActive(false);
		ObjectPanel.SetActive(false);
		ShopPanel.SetActive(false);
		JoinPanel.SetActive(true);
		}
	/// <summary>
	/// Locks all three buttons and empties their fill. Calling it while already locked does
	/// nothing, so the fill is not restarted.
	/// </summary>
	public void BWait () {
		if(SB.enabled){
			SB.enabled=false;
			CB.enabled=false;
			OB.enabled=false;
			ST.fillAmount=0f;CT.fillAmount=0f;OT.fillAmount=0f;
		}
	}
	/// <summary>
	/// Does nothing while unlocked. ST's fill alone decides the unlock, and each button's UIButton
	/// state is set back to Normal at that moment.
	/// </summary>
	void BFill(){
		if(!SB.enabled){
			if(ST.fillAmount>=1){
				SB.enabled=true;
				CB.enabled=true;
				OB.enabled=true;
				ServerB.GetComponent<UIButton>().state = UIButtonColor.State.Normal;
				ChannelB.GetComponent<UIButton>().state = UIButtonColor.State.Normal;
				OptionB.GetComponent<UIButton>().state = UIButtonColor.State.Normal;
			}else{
				ST.fillAmount+=0.007f;CT.fillAmount+=0.007f;OT.fillAmount+=0.007f;
			}
		}
	}
	
	/// <summary>
	/// Hides the four popups; List and List2 are left as they are.
	/// </summary>
	public void allClose () {
		Option.SetActive(false);
		Server.SetActive(false);
		NickChange.SetActive(false);
		Channel.SetActive(false);
	}
	/// <summary>
	/// Each of these Open methods hides the other popups first, so at most one of Option, Server,
	/// Channel and NickChange is visible. The Close methods hide only their own popup.
	/// </summary>
	public void ChannelOpen () {
		Option.SetActive(false);
		Server.SetActive(false);
		NickChange.SetActive(false);
		Channel.SetActive(true);
	}
	public void ChannelClose () {
		Channel.SetActive(false);
	}
	public void OptionOpen () {
		Option.SetActive(true);
		Server.SetActive(false);
		Channel.SetActive(false);
		NickChange.SetActive(false);
	}
	public void OptionClose () {
		Option.SetActive(false);
	}
	public void ServerOpen () {
		Option.SetActive(false);
		Server.SetActive(true);
		Channel.SetActive(false);
		NickChange.SetActive(false);
	}
	public void ServerClose () {
		Server.SetActive(false);
	}
		/// <summary>
		/// List and List2 are always shown and hidden together.
		/// </summary>
		public void ListOpen () {
		List.SetActive(true);
		List2.SetActive(true);
	}
	public void ListClose () {
		List.SetActive(false);
		List2.SetActive(false);
	}
	public void NickChangeOpen () {
		Option.SetActive(false);
		Server.SetActive(false);
		Channel.SetActive(false);
		NickChange.SetActive(true);
	}
}
