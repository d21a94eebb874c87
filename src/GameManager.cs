using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;

public class GameManager : MonoBehaviour {
	public static GameManager GM;

	public Transform Hider,Seeker,ItemManager,playerList;
	public MapManager MM;
	public HPManager HM;
	public JoystickController JC;
	public UITextList UTL;
	public FollowCamera fcamera;
	public UI_Level UL;

	public string NickName;
	public bool Secret;
	public PunTeams.Team Team = PunTeams.Team.none;
	public PhotonView GameWait,GameReady,GameStart;
	public bool rev,joinalret,timereset,min1,min2,timechk;
	public Avatar avatar,avatar2;
	public Shader shader;
	public int GameTimes;
	public int inGamePlayerCount;
	public bool Gamein;

	// Single mode fills the room with AI players up to this size.
	public int RoomSize = 8;
	int Exp,Level;
	ArrayList AIList = new ArrayList();
	// Each AI player's level, drawn at join, by its place in AIList.
	ArrayList AILevel = new ArrayList();
	GameObject Map;
	Player_Controller myPC;

	void Awake () {
		GM=this;
	}

	IEnumerator Start () {
		NickName=AvoEx.EncryptPrefs.GetString("Nick","");
		Exp=AvoEx.EncryptPrefs.GetInt("Exp",0);
		Level=AvoEx.EncryptPrefs.GetInt("Level",1);
		addExp(0);
		// ViewManager shows the login in its own Start; a saved nick goes on to the menu a frame later.
		yield return null;
		if(NickName!=""){
			ViewManager.VM.inMenu();
		}
	}

	/// <summary>
	/// Gold is stored plus StaticManager.SecretKey, as ViewManager reads it.
	/// </summary>
	public int getGold () {
		return AvoEx.EncryptPrefs.GetInt("Gold",StaticManager.SecretKey)-StaticManager.SecretKey;
	}
	public void addGold (int n) {
		AvoEx.EncryptPrefs.SetInt("Gold",getGold()+n+StaticManager.SecretKey);
		AvoEx.EncryptPrefs.Save();
		ViewManager.VM.GoldText.text=""+getGold();
	}
	/// <summary>
	/// A level takes Level*100 experience.
	/// </summary>
	public void addExp (int n) {
		Exp+=n;
		while(Exp>=Level*100){
			Exp-=Level*100;
			Level++;
		}
		AvoEx.EncryptPrefs.SetInt("Exp",Exp);
		AvoEx.EncryptPrefs.SetInt("Level",Level);
		AvoEx.EncryptPrefs.Save();
		UL.Setting((float)Exp/(Level*100),"Lv."+Level);
	}
	public void getPointPlay (Vector3 p) {
		Burst(p,10,30);
	}
	public void getPointMoving (Vector3 p) {
		Burst(p,1,3);
	}
	void Burst (Vector3 p,int gold,int exp) {
		GameObject g=(GameObject)Instantiate(Resources.Load("Effect/Gold"),p,Quaternion.identity);
		g.GetComponent<Goldeff>().Setting(gold);
		GameObject e=(GameObject)Instantiate(Resources.Load("Effect/Exp"),p,Quaternion.identity);
		e.GetComponent<Expeff>().Setting(exp);
	}

	/// <summary>
	/// The join panel's button: single mode, this client is the master of its own room.
	/// </summary>
	public void JoinGame () {
		PhotonNetwork.offlineMode=true;
		PhotonNetwork.CreateRoom("single");
		PhotonNetwork.Instantiate("JoinPlayer",Vector3.zero,Quaternion.identity,0,new object[]{NickName,Level});
		AIList.Clear();
		AILevel.Clear();
		for(int i=1;i<RoomSize;i++){
			// A name no other player in the room has.
			string n=LangManager.LM.getAINAME();
			while(n==NickName || AIList.Contains(n)){n=LangManager.LM.getAINAME();}
			AIList.Add(n);
			AILevel.Add(Random.Range(1,30));
			// Each AI player stands as another player's client in the room.
			PhotonNetwork.Instantiate("JoinPlayer",Vector3.zero,Quaternion.identity,0,new object[]{n,AILevel[i-1]}).GetComponent<PhotonView>().ownerId=i+1;
		}
		ViewManager.VM.Alert.addText(LangManager.LM.getLang("single"),2f);
		ViewManager.VM.inGame();
		StartCoroutine("Round");
	}

	PhotonView Phase (string name,int seconds) {
		int end=(int)PhotonNetwork.time+seconds;
		return PhotonNetwork.Instantiate(name,Vector3.zero,Quaternion.identity,0,new object[]{end}).GetComponent<PhotonView>();
	}
	/// <summary>
	/// The countdown to the phase's end. Only a count in progress blocks a new setCount (the
	/// revived hider's), so the seek's is started for its last seconds only.
	/// </summary>
	void Count (PhotonView phase) {
		ViewManager.VM.Count.setCountTimestamp((int)phase.instantiationData[0]);
	}
	int Left (PhotonView phase) {
		return (int)((int)phase.instantiationData[0]-PhotonNetwork.time);
	}

	/// <summary>
	/// The rounds, run by the master: wait, then the map and the players, ready (the hiders hide),
	/// then the seek, until no hider or no tagger is left or the time is over.
	/// </summary>
	IEnumerator Round () {
		while(PhotonNetwork.isMasterClient){
			GameWait=Phase("GameWait",StaticManager.GameWaitTime);
			Count(GameWait);
			ViewManager.VM.Info.addText(LangManager.LM.getLang("gamewait"),2f);
			while(Left(GameWait)>0){yield return null;}

			if(Map!=null){PhotonNetwork.Destroy(Map);}
			Map=PhotonNetwork.Instantiate("Map",Vector3.zero,Quaternion.identity,0,new object[]{""+Random.Range(0,StaticManager.MapCount)});
			// MapElement clears the last round and shows the map in its Start.
			yield return null;
			Spawn();
			GameReady=Phase("GameReady",StaticManager.GameReadyTime);
			Count(GameReady);
			while(Left(GameReady)>0){yield return null;}

			PhotonNetwork.Destroy(GameReady.gameObject);
			GameStart=Phase("GameStart",StaticManager.GameStartTime);
			GameTimes=StaticManager.GameStartTime;
			ViewManager.VM.Alert.addText(LangManager.LM.getLang("start"),2f);
			if(myPC!=null && myPC.PCTeam==PunTeams.Team.red){
				myPC.boom=true;
				JC.BoomButton1.SetActive(true);
				ViewManager.VM.Info.addText(LangManager.LM.getLang("punch"),3f);
			}
			string end=null;
			while(end==null){
				yield return null;
				GameTimes=Left(GameStart);
				if(!min2 && GameTimes<=120){
					min2=true;
					ViewManager.VM.Alert.addText(LangManager.LM.getLang("2min"),3f);
				}
				if(!min1 && GameTimes<=45){
					min1=true;
					ViewManager.VM.Alert.addText(LangManager.LM.getLang("1min"),3f);
					ViewManager.VM.Info.addText(LangManager.LM.getLang("1mininfo"),3f);
					if(myPC!=null && myPC.PCTeam==PunTeams.Team.red){
						Instantiate(Resources.Load("Object/Arrow"),myPC.transform);
					}
				}
				if(!timechk && GameTimes<=10){
					timechk=true;
					Count(GameStart);
				}
				if(Hider.childCount==0){end="seekwin";}
				else if(Seeker.childCount==0){end="hidewin";}
				else if(GameTimes<=0){end="timeover";}
			}
			ViewManager.VM.Alert.addText(LangManager.LM.getLang(end),4f);
			PhotonNetwork.Destroy(GameStart.gameObject);
		}
	}

	/// <summary>
	/// The local player (when in the room) and the AI players, at least one tagger, the rest hiders.
	/// </summary>
	void Spawn () {
		ArrayList names=new ArrayList(AIList);
		if(PhotonNetwork.inRoom){names.Insert(0,NickName);}
		int taggers=Mathf.Max(1,names.Count/4);
		ArrayList red=new ArrayList();
		while(red.Count<taggers){
			int n=Random.Range(0,names.Count);
			if(!red.Contains(n)){red.Add(n);}
		}
		inGamePlayerCount=names.Count;
		myPC=null;
		for(int i=0;i<names.Count;i++){
			bool local=PhotonNetwork.inRoom && i==0;
			Player_Controller pc=SpawnPlayer((string)names[i],red.Contains(i),!local,false);
			if(local){
				myPC=pc;
				ViewManager.VM.Alert.addText(LangManager.LM.getLang(Team==PunTeams.Team.red?"taggerteam":"hideteam"),3f);
				ViewManager.VM.Info.addText(LangManager.LM.getLang(Team==PunTeams.Team.red?"taggerinfo":"hideinfo"),3f);
			}
		}
	}

	/// <summary>
	/// Instantiation data as Player_Controller reads it: [0] name, [1] skin (a hider: 1000 + item),
	/// [2] AI, [3] secret, [4] level, [5] revived, [6] "r:g:b" nick colour.
	/// </summary>
	Player_Controller SpawnPlayer (string n,bool tagger,bool ai,bool revived) {
		int skin=tagger?Random.Range(0,StaticManager.SkinCount):1000+Random.Range(1,StaticManager.getItemCount(MM.Type));
		string rgb=ai?"1:1:1":AvoEx.EncryptPrefs.GetFloat("r",1f)+":"+AvoEx.EncryptPrefs.GetFloat("g",1f)+":"+AvoEx.EncryptPrefs.GetFloat("b",1f);
		object[] data=new object[]{n,skin,ai,ai?false:Secret,ai?AILevel[AIList.IndexOf(n)]:Level,revived,rgb};
		GameObject go=PhotonNetwork.Instantiate("Player",MM.HiderPoint[MM.Type],Quaternion.identity,0,data);
		Player_Controller pc=go.GetComponent<Player_Controller>();
		if(!ai){
			Team=tagger?PunTeams.Team.red:PunTeams.Team.blue;
			Gamein=true;
			// A hider is seen and steered from the ready phase on; a tagger from the seek phase
			// (Player_Controller's PlayerThread).
			if(!tagger){
				fcamera.Target=pc.ViewPoint;
				JC.PC=pc;
			}
		}
		return pc;
	}

	/// <summary>
	/// With revive and an ad ready, the ad's end revives the local player as a hider; otherwise an ad
	/// is shown when one is ready.
	/// </summary>
	public void AdmobCall (bool revive) {
		if(!Advertisement.IsReady()){return;}
		ShowOptions so=new ShowOptions();
		if(revive){
			// The ad may end within this frame, while the dying player still clears the team; the
			// revival comes after it.
			so.resultCallback=r=>{if(r==ShowResult.Finished){Invoke("Revive",0f);}};
		}
		Advertisement.Show(so);
	}
	void Revive () {
		rev=true;
		ViewManager.VM.Alert.addText(LangManager.LM.getLang("rev"),3f);
		myPC=SpawnPlayer(NickName,false,false,true);
	}
}
