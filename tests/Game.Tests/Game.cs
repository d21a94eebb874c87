using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the program as Program does, from a clean state, with prefs in memory.</summary>
public static class Game
{
	public static void Boot(string nick = null, int gold = 0)
	{
		StaticManager.firstexe = true;
		PhotonNetwork.Disconnect();
		Advertisement.adReady = false;
		Application.platform = RuntimePlatform.Android;
		Application.systemLanguage = SystemLanguage.English;
		AudioListener.volume = 1f;
		PlayerPrefs.DeleteAll();
		if (nick != null) PlayerPrefs.SetString("Nick", nick);
		PlayerPrefs.SetInt("Gold", gold + StaticManager.SecretKey);
		Random.InitState(1);
		Host.Boot(null);
	}

	/// <summary>Every distinct text a label shows over the next seconds, in order.</summary>
	public static List<string> Watch(UILabel label, float seconds)
	{
		List<string> seen = new List<string> { label.text };
		for (int i = 0; i < seconds / Time.fixedDeltaTime; i++)
		{
			Engine.Frame();
			if (label.text != seen[seen.Count - 1]) seen.Add(label.text);
		}
		return seen;
	}
}
