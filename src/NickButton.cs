/*
 * Validates a nickname typed by the player and registers it on a remote server, either free as a
 * first name or for 300 gold as a rename. Both entry points reject names of two or fewer
 * characters, names starting with a space, or names containing '[', then store the name in n and
 * start the Add coroutine, which first checks the name and then adds it. The click flag blocks new
 * requests until Add finishes or dis closes the panel.
 */
using UnityEngine;
using System.Collections;



public class NickButton : MonoBehaviour {

	// UI
	public GameObject Nick;

	private string n;
	

	// Option
	private bool click, change;

	public void OnClicked(string nick){
		if(!click){
			// Newlines are removed before validation, so "ab" followed by a newline counts as two
			// characters and is rejected.
			nick = nick.Replace(System.Environment.NewLine, string.Empty);
			if(nick.Length <= 2){ViewManager.VM.Alert.addText(LangManager.LM.getLang("nick3"), 2f); return;}
			else if(nick.StartsWith(" ")){ViewManager.VM.Alert.addText(LangManager.LM.getLang("nickn"), 2f); return;}
			else if(nick.Contains("[")){ViewManager.VM.Alert.addText(LangManager.LM.getLang("nickx"), 2f); return;}

			n = nick;
			ViewManager.VM.Loading.SetActive(true);
			StartCoroutine("Add");
			click = true;
		}
	}

	public void OnChanged(string nick){
		// The gold check runs before the click check, so a player under 300 gold sees needcoin
		// even while a request is pending.
		if(GameManager.GM.getGold() >= 300){
			nick = nick.Replace(System.Environment.NewLine, string.Empty);
			if(!click){
				if(nick.Length <= 2){ViewManager.VM.Alert.addText(LangManager.LM.getLang("nick3"), 2f); return;}
				else if(nick.StartsWith(" ")){ViewManager.VM.Alert.addText(LangManager.LM.getLang("nickn"), 2f); return;}
				else if(nick.Contains("[")){ViewManager.VM.Alert.addText(LangManager.LM.getLang("nickx"), 2f); return;}
				
				n = nick;
				ViewManager.VM.Loading.SetActive(true);
				// Marks this as a paid rename so that Add deducts 300 gold when the name is
				// accepted.
				change = true;
				StartCoroutine("Add");
				click = true;
			}		
		}else{ViewManager.VM.Alert.addText(LangManager.LM.getLang("needcoin"), 3f);}
	}

	// UIButton Clicked Action
	public void dis(){
		click = false;
		Nick.SetActive(false);
	}


	IEnumerator Add(){
		string url = "http://nickname.example/hide.php";
		WWWForm sendForm = new WWWForm();
		sendForm.AddField("type", "check");
		sendForm.AddField("name", n);
		WWW www = new WWW(url, sendForm);
		
		yield return www;
		if (!www.isDone)
			yield return null;
		
		// When the check request reports an error, the name is accepted locally and the add
		// request is not sent.
		if(www.error !=null){
			if(change){GameManager.GM.addGold(-300);}
			ViewManager.VM.Alert.addText(n + LangManager.LM.getLang("nickcreate"), 3f);
			AvoEx.EncryptPrefs.SetString("Nick", n);
			AvoEx.EncryptPrefs.Save();
			ViewManager.VM.inMenu();
			GameManager.GM.NickName = n;
			Nick.SetActive(false);
			click = false;
		}else if(www.text.Trim().Equals("exist")){ViewManager.VM.Alert.addText(LangManager.LM.getLang("nickexist"), 3f); click = false;}
		else{
			// Gold is deducted before the add request is sent.
			if(change){GameManager.GM.addGold(-300);}
			WWWForm s = new WWWForm();
			s.AddField("type", "add");
			s.AddField("name", n);
			WWW w = new WWW(url, s);
			yield return w;
			w.Dispose();
			ViewManager.VM.Alert.addText(n + LangManager.LM.getLang("nickcreate"), 3f);
			AvoEx.EncryptPrefs.SetString("Nick", n);
			AvoEx.EncryptPrefs.Save();
			ViewManager.VM.inMenu();
			GameManager.GM.NickName = n;
			Nick.SetActive(false);
			click = false;
		}

		// The loading overlay is hidden on every path, including the "exist" one.
		ViewManager.VM.Loading.SetActive(false);
		www.Dispose();
	}
}
