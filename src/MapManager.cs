using UnityEngine;

public class MapManager : MonoBehaviour {

	// The map being played, 0..StaticManager.MapCount-1.
	public int Type;
	// One per map, by type: its objects, hiding points, start point and open spots.
	public Relocate[] Maps;
	// Where the players that are out are kept.
	public Transform Temp;
	// Open spots per type (the children of each map's ItemPos).
	public Vector3[][] ItemPostion;
	// Where players start per type (each map's Pos).
	public Vector3[] HiderPoint;

	void Start () {
		ItemPostion=new Vector3[Maps.Length][];
		HiderPoint=new Vector3[Maps.Length];
		for(int i=0;i<Maps.Length;i++){
			HiderPoint[i]=Maps[i].Pos;
			Transform ip=Maps[i].ItemPos;
			ItemPostion[i]=new Vector3[ip.childCount];
			for(int j=0;j<ip.childCount;j++){
				ItemPostion[i][j]=ip.GetChild(j).position;
			}
		}
	}

	/// <summary>
	/// The map object's string is the map type. Shows that map only; its objects are switched off
	/// and on again, so their TransDynamic / TransDynamicDelete pick new variants each round.
	/// </summary>
	public void Recive (string str) {
		Type=int.Parse(str);
		for(int i=0;i<Maps.Length;i++){
			Maps[i].DynamicItem.SetActive(false);
			Maps[i].DynamicETC.SetActive(false);
			Maps[i].gameObject.SetActive(false);
		}
		Maps[Type].gameObject.SetActive(true);
		Maps[Type].DynamicItem.SetActive(true);
		Maps[Type].DynamicETC.SetActive(true);
	}

	/// <summary>
	/// The object groups of map type: [0] its items (the hiding places), [1] the rest.
	/// </summary>
	public GameObject[] getObject (int type) {
		return new GameObject[]{Maps[type].DynamicItem, Maps[type].DynamicETC};
	}

	/// <summary>
	/// A random hiding point of the current map.
	/// </summary>
	public Transform getHidePoint () {
		Transform hp=Maps[Type].HidePoint.transform;
		return hp.GetChild(Random.Range(0, hp.childCount));
	}
}
