using UnityEngine;

/// <summary>
/// One per player in the room (AI players too), kept under GameManager.playerList.
/// </summary>
public class JoinPlayer : MonoBehaviour {
	public PhotonView pv;
	public string Nick;
	public int Level;
	// Set by ListUserBlock.
	public bool block;

	void Start () {
		pv=GetComponent<PhotonView>();
		// Instantiation data: [0] nick, [1] level.
		Nick=(string)pv.instantiationData[0];
		Level=(int)pv.instantiationData[1];
		transform.parent=GameManager.GM.playerList;
		if(!pv.isMine){
			// Another player's client has joined.
			GameManager.GM.UTL.Add(string.Format(LangManager.LM.getLang("joingame"), Nick));
		}
	}
}
