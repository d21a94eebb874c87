/*
 * Sets up a networked map object on every client. Start attaches it under the GameManager object
 * when it has no parent, then Mazeget polls once a second until the first instantiation value is
 * present. When the value arrives, the round is reset and the string is handed to
 * MapManager.Recive. In the reset, the master client removes the ready, wait and start objects,
 * and each client clears its timing flags and removes seekers, hiders and items.
 */
using UnityEngine;
public class MapElement : MonoBehaviour
{
    private MapManager MM;
    private PhotonView pv;
    void Start()
    {
        pv = GetComponent<PhotonView>();
        MM = GameManager.GM.MM;
        parent();
        Mazeget();
    }
    void Mazeget()
    {
        if (pv.instantiationData[0] != null)
        {
            string str = (string)pv.instantiationData[0];
            reset();
            MM.Recive(str);
            parent();
        }
        else
        {
            // There is no value yet, so this retries in one second, with no limit on the number of
            // attempts.
            Invoke("Mazeget", 1f);
        }
    }
    void reset()
    {
        if (PhotonNetwork.isMasterClient)
        {
            // Only the master client removes these round-state objects, and each is skipped when
            // already gone.
            if (GameManager.GM.GameReady != null) PhotonNetwork.Destroy(GameManager.GM.GameReady.gameObject);
            if (GameManager.GM.GameWait != null) PhotonNetwork.Destroy(GameManager.GM.GameWait.gameObject);
            if (GameManager.GM.GameStart != null)
                PhotonNetwork.Destroy(GameManager.GM.GameStart.gameObject);
        }

        GameManager.GM.rev = false;
        GameManager.GM.joinalret = false;
        GameManager.GM.timereset = false;
        GameManager.GM.min1 = false;
        GameManager.GM.min2 = false;
        GameManager.GM.timechk = false;

        if (GameManager.GM.Seeker.childCount > 0)
        {
            for (int i = 0; i < GameManager.GM.Seeker.childCount; i++)
            {
                // Objects this client owns are removed over the network, while the others are
                // removed only on this client.
                if (GameManager.GM.Seeker.GetChild(i).GetComponent<PhotonView>().isMine)
                {
                    PhotonNetwork.Destroy(GameManager.GM.Seeker.GetChild(i).gameObject);
                }
                else
                {
                    // Object.Destroy takes effect at the end of the frame. A child removed this
                    // way still counts in childCount while the loop moves on.
                    Destroy(GameManager.GM.Seeker.GetChild(i).gameObject);
                }
            }
        }
        if (GameManager.GM.Hider.childCount > 0)
        {
            for (int i = 0; i < GameManager.GM.Hider.childCount; i++)
            {
                if (GameManager.GM.Hider.GetChild(i).GetComponent<PhotonView>().isMine)
                {
                    PhotonNetwork.Destroy(GameManager.GM.Hider.GetChild(i).gameObject);
                }
                else
                {
                    Destroy(GameManager.GM.Hider.GetChild(i).gameObject);
                }
            }
        }
        if (GameManager.GM.ItemManager.childCount > 0)
        {
            for (int i = 0; i < GameManager.GM.ItemManager.childCount; i++)
            {
                Destroy(GameManager.GM.ItemManager.GetChild(i).gameObject);
            }
        }
    }
    void parent()
    {
        if (transform.parent == null)
        {
            transform.parent = GameObject.Find("GameManager").transform;
        }
    }
}
