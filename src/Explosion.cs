/*
 * Short-lived trigger that, on its owner's client, handles blue-team players it touches by sending
 * a hit RPC, showing a found message, healing one HP and scoring a point.
 */
using UnityEngine;

public class Explosion : MonoBehaviour {
	private Player_Controller PC;
	
	public void Setting (Player_Controller pc){
		PC = pc;
		// Destroys itself after 0.9 seconds, so Setting must be called right after spawning.
		Invoke("dis",0.9f);
		}
	
	
	public void OnTriggerEnter(Collider coll){
		// Acts only on the client that owns PC, so other clients ignore the same overlap.
		if (coll.CompareTag ("Player") && PC.pv.isMine) {
			if (coll.GetComponent <PhotonView>() != null){
				object[] temp = new object[2];
				temp[0] = coll.transform.position;
				temp[1] = PC.PlayerName;
				
				Player_Controller opc = coll.transform.parent.GetComponent <Player_Controller>();
				if (opc.PCTeam == PunTeams.Team.blue){
					coll.GetComponent <PhotonView>().RPC ("HitRPC",PhotonTargets.All, temp);
					ViewManager.VM.Info.addText(string.Format(LangManager.LM.getLang("hasfound"), opc.PlayerName + " (" + LangManager.LM.getLang(opc.SkinItemLang.ToString()) + ")"), 2f);
					GameManager.GM.HM.healHP(1);	
					GameManager.GM.getPointPlay(coll.transform.position);
				}
			} 
			else if (coll.transform.parent.GetComponent <PhotonView>() != null){
				object[] temp = new object[2];
				temp[0] = coll.transform.position;
				temp[1] = PC.PlayerName;
				
				Player_Controller opc = coll.transform.parent.GetComponent <Player_Controller>();
				if (opc.PCTeam == PunTeams.Team.blue){
					coll.transform.parent.GetComponent <PhotonView>().RPC ("HitRPC",PhotonTargets.All, temp);
					ViewManager.VM.Info.addText(string.Format(LangManager.LM.getLang("hasfound"), opc.PlayerName + " (" + LangManager.LM.getLang(opc.SkinItemLang.ToString()) + ")"), 2f);
					GameManager.GM.HM.healHP(1);
					GameManager.GM.getPointPlay(coll.transform.position);
				}
			}
		}
	}
	void dis (){
		Destroy (gameObject);
	}
}
