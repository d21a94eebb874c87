// The host's events, one a line, as the engine and NGUI would deliver them to the scripts.
using System;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;

public static class Host
{
	/// <summary>Builds scene 0, which goes on to the game scene, with prefs kept in folder (else as they are, in memory).</summary>
	public static void Boot(string prefsFolder)
	{
		Engine.Reset();
		Scenes.Register();
		if (prefsFolder != null) PlayerPrefs.Folder = prefsFolder;
		Engine.LoadScene(0);
		Engine.Run(0.1f);
	}

	/// <summary>Carries out one event; returns what it prints, or null.</summary>
	public static string Handle(string line)
	{
		string[] w = line.Trim().Split(' ');
		switch (w[0])
		{
			case "call":
				// call <object path> <Component>.<Method> [argument]; the path may hold spaces.
				int m = Array.FindIndex(w, x => x.Contains("."));
				Call(string.Join(" ", w, 1, m - 1), w[m], m + 1 < w.Length ? string.Join(" ", w, m + 1, w.Length - m - 1) : null);
				Engine.Frame();
				return null;
			case "tap":
				Tap(float.Parse(w[1], CultureInfo.InvariantCulture), float.Parse(w[2], CultureInfo.InvariantCulture));
				return null;
			case "axis":
				Input.axes["Horizontal"] = float.Parse(w[1], CultureInfo.InvariantCulture);
				Input.axes["Vertical"] = float.Parse(w[2], CultureInfo.InvariantCulture);
				return null;
			case "wait":
				Engine.Run(float.Parse(w[1], CultureInfo.InvariantCulture));
				return null;
			case "show":
				return Show();
			case "remote":
				Remote(line.Trim().Substring(7));
				Engine.Frame();
				return null;
			case "quit":
				Application.Quit();
				return null;
			case "":
				return null;
		}
		return "unknown event: " + line + "\n";
	}

	/// <summary>A UI event: the method of the script on that object, with the argument as its type (an empty text when none is given, as NGUI's input field gives).</summary>
	public static void Call(string path, string method, string argument)
	{
		GameObject g = GameObject.Find(path);
		if (g == null) throw new ArgumentException("no active object " + path);
		string[] cm = method.Split('.');
		Component c = Array.Find(g.GetComponents<Component>(), x => x.GetType().Name == cm[0]);
		if (c == null) throw new ArgumentException("no " + cm[0] + " on " + path);
		MethodInfo mi = c.GetType().GetMethod(cm[1], new Type[0]);
		object[] args = new object[0];
		if (argument != null || mi == null)
		{
			mi = Array.Find(c.GetType().GetMethods(), x => x.Name == cm[1] && x.GetParameters().Length == 1);
			args = new object[] { Convert.ChangeType(argument ?? "", mi.GetParameters()[0].ParameterType, CultureInfo.InvariantCulture) };
		}
		mi.Invoke(c, args);
	}

	/// <summary>A touch at a screen point: it begins in one frame and ends in the next.</summary>
	public static void Tap(float x, float y)
	{
		Vector2 p = new Vector2(x, y);
		Input.touches.Add(new Touch { position = p, phase = TouchPhase.Began });
		Engine.Frame();
		Input.touches[0] = new Touch { position = p, phase = TouchPhase.Ended };
		Engine.Frame();
		Input.touches.Clear();
	}

	/// <summary>Another player's client joins the room: its JoinPlayer, owned by actor 2.</summary>
	public static void Remote(string nick)
	{
		GameObject g = PhotonNetwork.Instantiate("JoinPlayer", Vector3.zero, Quaternion.identity, 0, new object[] { nick, 1 });
		g.GetComponent<PhotonView>().ownerId = 2;
	}

	static string Path(Transform t) { return t.parent == null ? t.name : Path(t.parent) + "/" + t.name; }

	/// <summary>The screen: each active label, the chat list, and each player's name tag with its screen position.</summary>
	public static string Show()
	{
		StringBuilder sb = new StringBuilder();
		ViewManager vm = ViewManager.VM;
		if (vm != null)
			foreach (GameObject g in new[] { vm.Login, vm.Menu, vm.Game, vm.Loading })
				if (g.activeInHierarchy) sb.Append("screen: ").Append(g.name).Append('\n');
		foreach (UILabel l in UnityEngine.Object.FindObjectsOfType<UILabel>())
			if (l.gameObject.activeInHierarchy && l.text.Trim() != "" && l.alpha > 0)
				sb.Append(Path(l.transform)).Append(": ").Append(l.text.Replace("\n", "\\n")).Append('\n');
		if (GameManager.GM != null && GameManager.GM.UTL.gameObject.activeInHierarchy)
			foreach (string c in GameManager.GM.UTL.lines) sb.Append("chat: ").Append(c).Append('\n');
		foreach (TextMesh tm in UnityEngine.Object.FindObjectsOfType<TextMesh>())
		{
			Player_Controller pc = tm.GetComponentInParent<Player_Controller>();
			if (pc == null || tm != pc.TM || !tm.gameObject.activeInHierarchy || Camera.main == null) continue;
			Vector3 s = Camera.main.WorldToScreenPoint(tm.transform.position);
			if (s.z > 0 && s.x >= 0 && s.x <= Screen.width && s.y >= 0 && s.y <= Screen.height) sb.Append(string.Format(CultureInfo.InvariantCulture, "player {0} ({1}) at {2:F0} {3:F0}\n", tm.text, pc.PCTeam, s.x, s.y));
		}
		return sb.ToString();
	}
}
