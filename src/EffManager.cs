using UnityEngine;

public class EffManager : MonoBehaviour {
	public static EffManager EM;

	// Effect prefabs by type: 0 a punch that hit no hider, 1 a hider found. Each carries Hit,
	// which removes the copy after two seconds.
	public GameObject[] Eff;

	void Awake () {
		EM=this;
	}

	/// <summary>
	/// Makes a copy of effect type at position, raised by n units (callers pass 0: right there).
	/// </summary>
	public void EffLoad (int type, int n, Vector3 position) {
		Instantiate(Eff[type], position + Vector3.up * n, Quaternion.identity);
	}
}
