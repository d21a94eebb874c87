/*
 * On enable, lists each child of GameManager's player list as a line with colour tags, nick and
 * level, using a separate colour for the local player. A final line holds the total count. With no
 * players, the object deactivates itself.
 */
using UnityEngine;
using System.Text;

public class UI_UserList : MonoBehaviour {
	void OnEnable(){
		StringBuilder S = new StringBuilder();
		if(GameManager.GM.playerList.childCount>0){
		for(int i=0;i<GameManager.GM.playerList.childCount;i++){
			JoinPlayer JP = GameManager.GM.playerList.GetChild(i).GetComponent<JoinPlayer>();
			if(JP.pv.isMine){
				S.Append("[B7F0B1]");
			}else{
				S.Append("[FFFFFF]");
			}
			S.Append("[FF]");
			S.Append(JP.Nick);
			S.Append("[CC]");
			S.Append(JP.Level);
			S.Append("\n");
		}
		S.Append("[b][B2EBF4]-  ");
		S.Append(GameManager.GM.playerList.childCount);
		S.Append("  -");
		GetComponent<UILabel>().text=S.ToString();
		}else{
			gameObject.SetActive(false);
		}
	}
}
