/*
 * Lets the local player toggle blocking of other players through a popup list. OnEnable rebuilds
 * the list from the children of GameManager.GM.playerList, skipping the one whose PhotonView
 * belongs to this client. Each nick gets a red prefix if that player is blocked, or a white prefix
 * otherwise. Block finds the chosen entry, flips its flag, posts a notice and hides this object,
 * so the next enable redraws the colours.
 */
using UnityEngine;
public class ListUserBlock : MonoBehaviour
{
    public UIPopupList UP;
    void OnEnable()
    {
        UP.Clear();
        for (int i = 0; i < GameManager.GM.playerList.childCount; i++)
        {
            Transform player = GameManager.GM.playerList.GetChild(i);
            if (!player.GetComponent<PhotonView>().isMine)
            {
                JoinPlayer jp = player.GetComponent<JoinPlayer>();
                if (jp.block)
                {
                    // The colour prefix also serves as part of the key that Block compares
                    // against.
                    UP.AddItem("[FF0000]" + jp.Nick);
                }
                else
                {
                    UP.AddItem("[FFFFFF]" + jp.Nick);
                }
            }
        }
    }
    /// <summary>
    /// The name passed in carries the colour prefix added in OnEnable, so it is matched against
    /// the whole entry that OnEnable made for each player.
    /// </summary>
    public void Block(string name)
    {
        for (int i = 0; i < GameManager.GM.playerList.childCount; i++)
        {
            Transform player = GameManager.GM.playerList.GetChild(i);
            JoinPlayer jp = player.GetComponent<JoinPlayer>();
            if (name == (jp.block ? "[FF0000]" : "[FFFFFF]") + jp.Nick)
            {
                jp.block = !jp.block;
                if (jp.block)
                {
                    GameManager.GM.UTL.Add("[FFC19E]" + jp.Nick + " OFF");
                }
                else
                {
                    GameManager.GM.UTL.Add("[FFC19E]" + jp.Nick + " ON");
                }
                break;
            }
        }
        this.gameObject.SetActive(false);
    }
}
