/*
 * Once a second, starting one second after Start, refreshes a roster panel. When playerList has
 * more than 10 children, it shows go and writes each player's nick and level on its own line, then
 * the total count. Otherwise it hides go.
 */
using UnityEngine;
using System.Text;
public class MainJoinpanel : MonoBehaviour
{
    public GameObject go;
    public UILabel ul;

    void Start()
    {
        InvokeRepeating("Updat", 1f, 1f);
    }
    void Updat()
    {
        StringBuilder sb = new StringBuilder();
        // With 10 or fewer players the label is not rewritten, so it keeps its last text while
        // hidden.
        if (GameManager.GM.playerList.childCount > 10)
        {
            go.SetActive(true);

            for (int i = 0; i < GameManager.GM.playerList.childCount; i++)
            {
                JoinPlayer jp = GameManager.GM.playerList.GetChild(i).GetComponent<JoinPlayer>();
                sb.Append("[FFFFFF]");
                sb.Append("[FF]");
                sb.Append(jp.Nick);
                sb.Append("[CC]");
                sb.Append(jp.Level);
                sb.Append("\n");
            }
            sb.Append("[b][B2EBF4]-  ");
            sb.Append(GameManager.GM.playerList.childCount);
            sb.Append("  -");
            ul.text = sb.ToString();
        }
        else
        {
            go.SetActive(false);
        }
    }
}
