/*
 * Counts down on a UILabel once per real-time second, playing a sound and showing the number each
 * tick, and blanks the label at zero. setCount starts only when no count is running,
 * setCountTimestamp counts toward a network-time target, and dontCount zeroes the count.
 */
using UnityEngine;
using System.Collections;

public class UI_CountText : MonoBehaviour {
	UILabel UL;
	int count = 0;
	bool countstart=false;
	// Use this for initialization
	void Start () {
		UL=GetComponent<UILabel>();
		UL.text=" ";
		}
	public void setCount(int t){
		if(count<=0){
		StopCoroutine("CountThread");
		count=t;
		countstart=true;
		StartCoroutine("CountThread");
		}
	}
	/// <summary>
	/// The next tick decrements to -1 and stops the loop, and setCount can start again.
	/// </summary>
	public void dontCount () {
		count=0;
	}
	/// <summary>
	/// Decrements before showing. setCount(3) shows 2, then 1, then blanks on the third tick.
	/// </summary>
	void pcount () {
		count--;
		SoundManager.SM.CountSoundSound();
		UL.text="" +count;
		if(count<=0){
			countstart=false;
			UL.text=" ";
		}
	}
	IEnumerator CountThread(){
		while(countstart){
			pcount();
			yield return new WaitForSecondsRealtime(1f);
		}
	}
	
	public void setCountTimestamp(int t){
		// Whole seconds until network time t; only 2 to 99 starts a count.
		int c = (int)(t-PhotonNetwork.time);
		if(c<100 && c>1){
		StopCoroutine("CountThread");
		count=c;
		countstart=true;
		StartCoroutine("CountThread");
		}
	}
}
