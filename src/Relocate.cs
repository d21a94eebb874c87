/*
 * Holds inspector-set object references, a target transform and position/rotation values, with no
 * behavior.
 */
using UnityEngine;

public class Relocate : MonoBehaviour
{

    public GameObject DynamicItem;
    public GameObject DynamicETC;


    public GameObject HidePoint;

    public Vector3 Pos;
    public Vector3 Rot;

    public Transform ItemPos;

}
