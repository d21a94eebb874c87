/*
 * Drives nickname entry at login and later changes against a local NickServer, or against a closed
 * port that plays the part of no server. It checks the alerts shown, the saved nick, the screens
 * left showing and the gold charged. Every test runs inside Through, which routes the game's HTTP
 * requests to the chosen port and restores the proxy afterwards.
 */
using System;
using System.Net;
using System.Net.Http;
using UnityEngine;
using Xunit;

public class NickTests
{
	const string Login = "call UI Root/Login/NickInput NickButton.";
	const string Change = "call UI Root/Menu/NickChange/NickInput NickButton.";

	/// <summary>Runs body with the game's requests sent through a proxy at that local port (the nickname server, or nothing).</summary>
	static void Through(int port, Action body)
	{
		IWebProxy old = HttpClient.DefaultProxy;
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + port);
		try { body(); }
		finally { HttpClient.DefaultProxy = old; }
	}

	/// <summary>
	/// Port 0 gets a free port, and stopping the server at once leaves a port nothing listens on,
	/// so requests to it fail.
	/// </summary>
	static int ClosedPort() { NickServer s = new NickServer(0); s.Start(); s.Stop(); return s.Port; }
	/// <summary>The texts the label shows over the next seconds, joined by "|".</summary>
	static string Texts(UI_AlertText a, float seconds) { return string.Join("|", Game.Watch(a.GetComponent<UILabel>(), seconds).FindAll(t => t.Trim() != "")); }
	static string Alerts(float seconds) { return Texts(ViewManager.VM.Alert, seconds); }
	static string Nick() { return PlayerPrefs.GetString("Nick"); }
	static bool Shown(GameObject g) { return g.activeInHierarchy; }

	[Fact]
	public void AFreeNameIsKeptAndWelcomedATakenOneRefusedAndWithNoServerItIsKeptLocally()
	{
		NickServer server = new NickServer(0);
		server.Start();
		Through(server.Port, () =>
		{
			Game.Boot();
			NickButton nb = GameObject.Find("UI Root/Login/NickInput").GetComponent<NickButton>();
			// The second click comes while the first request is still pending, and Gamma never
			// shows or is saved.
			nb.OnClicked("Alpha");
			nb.OnClicked("Gamma");
			Assert.True(Shown(ViewManager.VM.Loading));
			// After the welcome, both the prefs and GameManager hold the accepted name.
			Assert.Equal("Alpha Welcome!", Alerts(1f));
			Assert.Equal("Alpha", Nick());
			Assert.Equal("Alpha", GameManager.GM.NickName);
			Assert.True(Shown(ViewManager.VM.Menu));
			Assert.False(Shown(ViewManager.VM.Login) || Shown(ViewManager.VM.Loading));

			// Boot clears the prefs, but the server still holds Alpha, so the same name is refused
			// and the login screen stays.
			Game.Boot();
			Host.Handle(Login + "OnClicked Alpha");
			Engine.Run(1f);
			Assert.Equal("nickname already exists", ViewManager.VM.Alert.GetComponent<UILabel>().text);
			Assert.Equal("", Nick());
			Assert.True(Shown(ViewManager.VM.Login));
			Assert.False(Shown(ViewManager.VM.Menu) || Shown(ViewManager.VM.Loading));

			// With the server gone, Beta is kept locally. The earlier refusal text is still being
			// shown when the welcome follows.
			server.Stop();
			Host.Handle(Login + "OnClicked Beta");
			Assert.Equal("nickname already exists|Beta Welcome!", Alerts(4f));
			Assert.Equal("Beta", Nick());
			Assert.True(Shown(ViewManager.VM.Menu));
			Assert.False(Shown(ViewManager.VM.Login) || Shown(ViewManager.VM.Loading));
		});
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ShortSpacedOrBracketedNamesAreRefusedWithTheirTextsAndNothingIsSent()
	{
		Through(ClosedPort(), () =>
		{
			Game.Boot();
			NickButton nb = GameObject.Find("UI Root/Login/NickInput").GetComponent<NickButton>();
			// Each input is refused for its own reason, shown in the order clicked.
			nb.OnClicked("ab" + Environment.NewLine);
			nb.OnClicked(" abc");
			nb.OnClicked("ab[c");
			// Loading never shows, and nothing is saved.
			Assert.False(Shown(ViewManager.VM.Loading));
			Assert.Equal("Make the nickname at least 3 letters|Spaces cannot be used|Characters which are not allowed are included", Alerts(10f));
			Assert.Equal("", Nick());
			Assert.True(Shown(ViewManager.VM.Login));
		});
	}

	[Fact]
	public void AChangeCosts300GoldTakenOnSuccessAndWithLessNeedsCoin()
	{
		NickServer server = new NickServer(0);
		server.Start();
		Through(server.Port, () =>
		{
			// 650 gold pays two changes: 650 minus 300 is 350, and 350 minus 300 is 50.
			Game.Boot("Old", 650);
			Host.Handle("call UI Root UIManager.NickChangeOpen");
			Host.Handle(Change + "OnChanged Newer");
			Engine.Run(0.1f);
			Assert.Equal("Newer", Nick());
			Assert.Equal("Newer", GameManager.GM.NickName);
			Assert.Equal(350, GameManager.GM.getGold());
			Assert.Equal("350", ViewManager.VM.GoldText.text);
			// A successful change closes the NickChange dialog.
			Assert.False(Shown(ViewManager.VM.UM.NickChange));

			Host.Handle("call UI Root UIManager.NickChangeOpen");
			Host.Handle(Change + "OnChanged Newest");
			Engine.Run(0.1f);
			Host.Handle("call UI Root UIManager.NickChangeOpen");
			// Only 50 gold is left, under the 300 a change costs, so Other is refused.
			Host.Handle(Change + "OnChanged Other");
			Assert.Equal("Newer Welcome!|Newest Welcome!|Insufficient coins!", Alerts(6f));
			Assert.Equal("Newest", Nick());
			Assert.Equal(50, GameManager.GM.getGold());
		});
		server.Stop();
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ARefusedOrTakenNameCostsNothingAndAChangeWithNoServerIsStillCharged()
	{
		NickServer server = new NickServer(0);
		server.Start();
		Through(server.Port, () =>
		{
			Game.Boot();
			// Taken is registered on the server first, so the change below can hit it.
			Host.Handle(Login + "OnClicked Taken");
			Engine.Run(0.1f);
			// The gold is exactly one change's cost.
			Game.Boot("Old", 300);
			Host.Handle("call UI Root UIManager.NickChangeOpen");
			// A name that is too short and a name already taken both leave the gold at 300 and the
			// nick unchanged.
			Host.Handle(Change + "OnChanged ab");
			Host.Handle(Change + "OnChanged Taken");
			Assert.Equal(300, GameManager.GM.getGold());
			Assert.Equal("Old", Nick());

			server.Stop();
			// With no server, the change still goes through and takes the 300, leaving 0.
			Host.Handle(Change + "OnChanged Solo");
			Assert.Equal("Make the nickname at least 3 letters|nickname already exists|Solo Welcome!", Alerts(10f));
			Assert.Equal(0, GameManager.GM.getGold());
			Assert.Equal("Solo", Nick());
		});
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void AColourCosts50GoldAndIsKeptAndShownElseNeedCoin()
	{
		// 50 gold pays for exactly one colour.
		Game.Boot("Tester", 50);
		Engine.Run(1f);
		NickLoad nl = GameObject.Find("UI Root/Menu/NickColor").GetComponent<NickLoad>();
		Host.Handle("call UI Root/Menu/NickColor NickLoad.getColor");
		// The colour is saved as three floats, r, g and b, in the prefs.
		Color c = new Color(PlayerPrefs.GetFloat("r"), PlayerPrefs.GetFloat("g"), PlayerPrefs.GetFloat("b"));
		Assert.NotEqual(Color.white, c);
		Assert.Equal(c, nl.GetComponent<UILabel>().color);
		Assert.Equal(c, nl.GetComponent<UIButton>().defaultColor);
		Assert.True(nl.PS.isPlaying);
		Assert.Equal("0", ViewManager.VM.GoldText.text);

		Host.Handle("call UI Root/Menu/NickColor NickLoad.getColor");
		// The second attempt has no gold left. Its refusal shows on the Info label, not the alert,
		// and the colour stays.
		Assert.Equal("Insufficient coins!", Texts(ViewManager.VM.Info, 1f));
		Assert.Equal(0, GameManager.GM.getGold());
		Assert.Equal(c, nl.GetComponent<UILabel>().color);

		// After a scene reload the label shows the saved name in the saved colour.
		Host.Handle("call UI Root ViewManager.onReconnect");
		Engine.Run(1.5f);
		UILabel shown = GameObject.Find("UI Root/Menu/NickColor").GetComponent<UILabel>();
		Assert.Equal("Tester", shown.text);
		Assert.Equal(c, shown.color);
		Assert.Empty(Engine.Errors);
	}
}
