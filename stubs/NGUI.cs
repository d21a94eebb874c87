// Stand-in for the NGUI plug-in (its widgets and NGUITools): only the members the game's scripts call.
using System.Collections.Generic;
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
	public Color color = Color.white;
	public bool multiLine = true;
	public int maxLineCount = 0;

	// The label's alpha is the alpha of its colour.
	public float alpha {
		get { return color.a; }
		set { color.a = value; }
	}
}

public class UISlider : MonoBehaviour {
	public float value;
}

public class UITexture : MonoBehaviour {
	public Color color = Color.white;
	public Texture mainTexture;
	public float fillAmount = 1f;
}

public class UIButtonColor : MonoBehaviour {
	public enum State {
		Normal,
		Hover,
		Pressed,
		Disabled,
	}
}

public class UIButton : UIButtonColor {
	public Color defaultColor = Color.white;
	public State state = State.Normal;
}

public class UIPopupList : MonoBehaviour {
	public List<string> items = new List<string>();

	public void Clear () {
		items.Clear();
	}

	public void AddItem (string text) {
		items.Add(text);
	}
}

public class UITextList : MonoBehaviour {
	// Every line added, oldest first.
	public List<string> lines = new List<string>();

	public void Add (string text) {
		lines.Add(text);
	}
}

public static class NGUITools {
	// Sets the layer of every object below t (not of t itself).
	public static void SetChildLayer (Transform t, int layer) {
		for (int i = 0; i < t.childCount; i++) {
			Transform child = t.GetChild(i);
			child.gameObject.layer = layer;
			SetChildLayer(child, layer);
		}
	}

	// Destroys the object of every direct child of t (at the end of the frame, like Object.Destroy).
	public static void DestroyChildren (Transform t) {
		for (int i = 0; i < t.childCount; i++) {
			Object.Destroy(t.GetChild(i).gameObject);
		}
	}
}
