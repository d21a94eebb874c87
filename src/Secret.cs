/*
 * Copies a toggle's value into GameManager.GM.Secret, shows t, and hides it again eight seconds
 * later.
 */
using UnityEngine;

public class Secret : MonoBehaviour
{
    public GameObject t;

    private bool start;

    public void OnChange(bool b)
    {
        // The first call only sets start, so the initial change event is ignored.
        if (start)
        {
            if (b)
            {
                GameManager.GM.Secret = true;
            }
            else
            {
                GameManager.GM.Secret = false;
            }
            t.SetActive(true);
            Invoke("dis", 8);
        }
        else
        {
            start = true;
        }
    }


    void dis()
    {
        t.SetActive(false);
    }
}
