/*
 * Fills one item list entry, showing the numbered name at full opacity if owned and a dimmed
 * placeholder otherwise.
 */
using UnityEngine;

public class ItemLabel : MonoBehaviour {

    public int Item;
    public bool Have;
    public UILabel UL;
	public void Setting(int i, string n, bool have) {
		// Item 0 has its BoxCollider disabled.
		if(i == 0)
		{
			GetComponent<BoxCollider>().enabled = false;
		}
        Item = i;
        Have = have;
        UL.text = i + "." + n;
        if(have)
        {
            UL.alpha = 1f;
        }
        else
        {
            UL.alpha = 0.4f;
            // The name is hidden for unowned items, e.g. item 3 reads "3.???".
            UL.text = i + ".???";
        }

        transform.localScale = new Vector3(1f, 1f, 1f);
    }
}
