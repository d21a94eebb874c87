/*
 * Shows queued messages one at a time on a UILabel: fade in, hold, fade out. The add methods push
 * {text, time, hidden-flag} arrays onto Q and restart AlertThread. On each fixed update,
 * AlertThread takes the queue head, fades alpha up, then counts the time down. A longer queue
 * speeds this up through boost, and DisAlret empties the queue and hides the label at once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UI_AlertText : MonoBehaviour {
	UILabel UL;
	bool alertstart=false,dont=false,view=false,ss=false;
	ArrayList Q = new ArrayList();
	
	float alerttime=2f,boost=1f;
	
	public bool AlretSound=false,InfoSound=false;
	
	// Use this for initialization
	void Start () {
		UL=GetComponent<UILabel>();
		UL.text=" ";
	}
	
	public void addText(string s,float t){
		Q.Add(new object[]{s,t,false});
		ss=true;
		StopCoroutine("AlertThread");
		StartCoroutine("AlertThread");
	}
	/// <summary>
	/// Queues only when at most one entry is waiting, so repeated calls cannot pile up.
	/// </summary>
	public void addTextDonstart(string s,float t){
		if(Q.Count<=1){
			Q.Add(new object[]{s,t,false});
			ss=true;
			StopCoroutine("AlertThread");
			StartCoroutine("AlertThread");
		}
	}
	/// <summary>
	/// The true flag ends the message as soon as it has faded in, with no hold. If nothing follows,
	/// the label stays at full alpha.
	/// </summary>
	public void addDontVisibleText(string s,float t){
		Q.Add(new object[]{s,t,true});
		ss=true;
		StopCoroutine("AlertThread");
		StartCoroutine("AlertThread");
	}
	public void DisAlret(){
		Q.Clear();
		alertstart=false;
		UL.alpha=0;
		ss=false;
		StopCoroutine("AlertThread");
	}
	IEnumerator AlertThread(){
		while(ss){
			if(!alertstart){
				if(Q.Count>0){
					// Boost is 1 plus 0.1 per entry, counted before the head is removed, capped at
					// 2. One entry gives 1.1; ten or more give 2.
					boost=1+(Q.Count*0.1f);
					if(boost>2f)boost=2f;
					object[] o;
					o=Q[0] as object[];
					alerttime=(float)o[1];
					UL.text=o[0] as string;
					dont=(bool)o[2];
					Q.RemoveAt(0);
					alertstart=true;
					view=false;
					UL.alpha=0;
					if(AlretSound){
						SoundManager.SM.AlretSound();
					}else if(InfoSound){
						SoundManager.SM.InfoSound();
					}
				}
			}else{
				if(!view){
					// Fade-in lasts 1/(2·boost) seconds, about 0.45 s at boost 1.1.
					UL.alpha+=Time.fixedDeltaTime*2f*boost;
					if(UL.alpha>=1f && dont==false){
						view=true;
					}else if(UL.alpha>=1f && dont==true){
						alertstart=false;
						if(Q.Count<=0){ss=false;}
					}
				}else{
					// Alpha stays 1 while the time left is at least 1, then equals it, so the last
					// second is the fade-out. A time of 2 at boost 1.1 lasts about 1.8 s.
					alerttime-=Time.fixedDeltaTime*boost;
					if(alerttime>=1f){UL.alpha=1;}else{
						UL.alpha=alerttime;
					}
					// When the queue is empty, ss ends the loop; any add method starts it again.
					if(UL.alpha<=0){
						alertstart=false;
						if(Q.Count<=0){ss=false;}
					}
				}		
			}
			yield return new WaitForFixedUpdate();
		}
	}
}
