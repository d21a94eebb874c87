using UnityEngine;

public class HPManager : MonoBehaviour {

	// Heart objects in the scene, shown left to right for the health left.
	public GameObject[] Hearts;
	private int max;
	private int hp;

	/// <summary>
	/// Full health of n hearts; 0 hides them all.
	/// </summary>
	public void setHP (int n) {
		max=n;
		hp=n;
		show();
	}
	/// <summary>
	/// n hearts back, never above the last setHP.
	/// </summary>
	public void healHP (int n) {
		hp+=n;
		if(hp>max)hp=max;
		show();
	}
	/// <summary>
	/// One heart less; true when none are left.
	/// </summary>
	public bool HPHit () {
		if(hp>0)hp--;
		show();
		return hp<=0;
	}
	void show () {
		for(int i=0;i<Hearts.Length;i++){
			Hearts[i].SetActive(i<hp);
		}
	}
}
