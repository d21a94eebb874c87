/*
 * Checks the game's UI rules by driving a booted game. Each test boots, acts through Host.Handle
 * commands or direct calls, and moves time forward with Engine.Run or frame by frame through
 * Ui.Spans. It then checks labels, panels and sounds. Ui.Spans turns a label's changing text into
 * timed spans so that display lengths can be asserted, and Ui.ListsInRoom sets up a joined game
 * with one remote client. Several tests finish by asserting Engine.Errors is empty, so anything
 * collected there fails them.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

static class Ui
{
	/// <summary>Each text a label shows over the next seconds, in order, with how long it shows.</summary>
	public static List<(string text, float s)> Spans(UILabel label, float seconds)
	{
		// The text already shown starts the first span, so spans[0] is whatever was on the label
		// before; the first new text is spans[1].
		var spans = new List<(string text, float s)> { (label.text, 0f) };
		// Steps one fixed frame at a time; with a 0.02 s step, 8 seconds is 400 frames, and each
		// span's length is a multiple of the step.
		for (int i = 0; i < seconds / Time.fixedDeltaTime; i++)
		{
			Engine.Frame();
			// A new span opens only when the text differs from the last one, so showing the same
			// text twice in a row counts as one span.
			if (label.text != spans[spans.Count - 1].text) spans.Add((label.text, 0f));
			// The current frame's time goes to the span just opened or extended, so a text counts
			// from the frame it first appears.
			spans[spans.Count - 1] = (label.text, spans[spans.Count - 1].s + Time.fixedDeltaTime);
		}
		return spans;
	}

	/// <summary>In a game with Bob, another client, with the lists open.</summary>
	public static void ListsInRoom()
	{
		// Booting again resets the game, so callers get a fresh room even after their own boot.
		Game.Boot("Tester");
		Host.Handle("call GameManager GameManager.JoinGame");
		Host.Handle("remote Bob");
		Host.Handle("call UI Root UIManager.ListOpen");
	}
}

public class AlertRuleTests
{
	[Fact]
	public void ABurstShowsFasterByOneTenthPerQueuedTextUpToTwice()
	{
		// One AlertThread runs however many are added; a text shows (0.5 s fade-in + its time) /
		// boost, boost = 1 + 0.1 * the texts queued when it is taken.
		foreach (int n in new[] { 5, 15 })
		{
			Game.Boot();
			UI_AlertText alert = ViewManager.VM.Alert;
			for (int i = 0; i < n; i++) alert.addText("t" + i, 2f);
			var spans = Ui.Spans(alert.GetComponent<UILabel>(), 8f);
			// With 5 queued texts, "t0" is taken with 4 left: (0.5 + 2) / 1.4 ≈ 1.79 s. With 15,
			// the boost for the first four stays at its cap of 2 (11–14 left would give 2.1–2.4),
			// so each lasts 2.5 / 2 = 1.25 s.
			if (n == 5) Assert.InRange(spans[1].s, 1.75f, 1.85f);
			else for (int i = 1; i <= 4; i++) Assert.InRange(spans[i].s, 1.25f, 1.35f);
		}
		// Checked once after both boots, so an error from either run fails the test.
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void AHiddenTextFadesInAndStaysWithoutCountingDown()
	{
		Game.Boot();
		UI_AlertText alert = ViewManager.VM.Alert;
		UILabel label = alert.GetComponent<UILabel>();
		// Three seconds later the text is still shown at full alpha, so its 1 s time never runs
		// down while nothing else waits.
		alert.addDontVisibleText("hidden", 1f);
		Engine.Run(3f);
		Assert.Equal("hidden", label.text);
		Assert.True(label.alpha >= 1);

		// The expected span list starts with "brief", so this call puts the text on the label at
		// once.
		alert.addDontVisibleText("brief", 9f);
		alert.addText("next", 1f);
		var spans = Ui.Spans(label, 4f);
		Assert.Equal(new[] { "brief", "next" }, spans.Select(x => x.text));
		// "brief" gives way to the queued text after about its 0.5 s fade-in, not after its 9 s.
		Assert.InRange(spans[0].s, 0.4f, 0.5f);
		// By the end "next" has run its time and faded out, leaving the label at zero alpha.
		Assert.True(label.alpha <= 0);
	}

	[Fact]
	public void DisAlretHidesTheTextAndDropsTheQueue()
	{
		Game.Boot();
		UI_AlertText alert = ViewManager.VM.Alert;
		UILabel label = alert.GetComponent<UILabel>();
		alert.addText("one", 2f);
		alert.addText("two", 2f);
		Engine.Run(0.5f);
		// Alpha drops to 0 at once, and "two" never shows, so the queue is dropped, not just
		// paused.
		alert.DisAlret();
		Assert.Equal(0f, label.alpha);
		Engine.Run(5f);
		Assert.Equal("one", label.text);
		Assert.Equal(0f, label.alpha);

		// A later addText still shows after the stop, so the queue is run again.
		alert.addText("again", 1f);
		Engine.Run(0.5f);
		Assert.Equal("again", label.text);
		Assert.True(label.alpha > 0);
	}

	[Fact]
	public void AlertAndInfoPlayTheirOwnSoundAndInfo2None()
	{
		Game.Boot();
		SoundManager sm = SoundManager.SM;
		// The sounds start on the same call as addText, since no time passes before the checks.
		ViewManager.VM.Info2.addText("quiet", 1f);
		Assert.False(sm.Alret.isPlaying || sm.Info.isPlaying);
		ViewManager.VM.Info.addText("info", 1f);
		Assert.True(sm.Info.isPlaying && !sm.Alret.isPlaying);
		ViewManager.VM.Alert.addText("alert", 1f);
		Assert.True(sm.Alret.isPlaying);
	}
}

public class CountTests
{
	[Fact]
	public void SetCountShowsOneLessDownToOneOnceASecondThenBlankWithItsSound()
	{
		Game.Boot();
		UI_CountText count = ViewManager.VM.Count;
		Assert.False(SoundManager.SM.CountSound.isPlaying);
		// The sound starts on the call itself, before any frame runs.
		count.setCount(4);
		Assert.True(SoundManager.SM.CountSound.isPlaying);
		Engine.Run(0.5f);
		// Sent half a second into the count and ignored: the spans keep counting down from 4, with
		// "3" → "2" → "1" → blank a second apart.
		count.setCount(9);
		var spans = Ui.Spans(count.GetComponent<UILabel>(), 3f);
		Assert.Equal(new[] { "3", "2", "1", " " }, spans.Select(x => x.text));
		Assert.Equal(1f, spans[1].s, 0.03f);
		Assert.Equal(1f, spans[2].s, 0.03f);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ATimestampCountStartsOnlyForTwoTo99SecondsLeftAndRestartsARunningCount()
	{
		Game.Boot();
		Engine.Run(0.9f);
		Assert.Equal(1.0, PhotonNetwork.time);
		UI_CountText count = ViewManager.VM.Count;
		UILabel label = count.GetComponent<UILabel>();
		// 101 − 1.0 leaves 100 s and 2 − 1.0 leaves 1 s; both are outside 2–99, so the label stays
		// blank and no sound plays.
		count.setCountTimestamp(101);
		count.setCountTimestamp(2);
		Assert.Equal(" ", label.text);
		Assert.False(SoundManager.SM.CountSound.isPlaying);
		count.setCount(3);
		Assert.Equal("2", label.text);
		// 3 − 1.0 leaves 2 s, the low end of the range, and it replaces the running count at once:
		// one less than 2 is "1".
		count.setCountTimestamp(3);
		Assert.Equal("1", label.text);
		// 100 − 1.0 leaves 99 s, shown as "98"; a second later it is "97".
		count.setCountTimestamp(100);
		Assert.Equal("98", label.text);
		Engine.Run(1f);
		Assert.Equal("97", label.text);
	}

	[Fact]
	public void DontCountBlanksAtTheNextTickAndLetsANewCountStartAtOnce()
	{
		Game.Boot();
		UI_CountText count = ViewManager.VM.Count;
		UILabel label = count.GetComponent<UILabel>();
		count.setCount(10);
		Engine.Run(1.5f);
		// After 1.5 s the label reads "8" (9 at start, one tick later 8); it stays until the next
		// tick, then goes blank.
		count.dontCount();
		Assert.Equal(new[] { "8", " " }, Game.Watch(label, 1f));

		count.setCount(10);
		Engine.Run(1.5f);
		count.dontCount();
		// A new count right after dontCount is not blanked by the pending stop and runs 2, 1,
		// blank.
		count.setCount(3);
		Assert.Equal(new[] { "2", "1", " " }, Game.Watch(label, 3f));
	}
}

public class OptionTests
{
	[Fact]
	public void TheSlidersSetTheVolumesThatTheOptionPanelShowsAndMusicIsKept()
	{
		Game.Boot("Tester");
		Assert.Equal(0.5f, SoundManager.SM.Music.volume);
		Host.Handle("call SoundManager SoundManager.SoundChange 0.3");
		Host.Handle("call SoundManager SoundManager.MusicChange 0.2");
		Assert.Equal(0.3f, AudioListener.volume);
		Assert.Equal(0.2f, SoundManager.SM.Music.volume);
		Host.Handle("call UI Root UIManager.OptionOpen");
		Assert.Equal(0.3f, GameObject.Find("UI Root/Menu/Option/Sound").GetComponent<UISlider>().value);
		Assert.Equal(0.2f, GameObject.Find("UI Root/Menu/Option/Music").GetComponent<UISlider>().value);

		// The music volume set by the slider must still hold after a reconnect.
		ViewManager.VM.onReconnect();
		Engine.Run(0.1f);
		Assert.Equal(0.2f, SoundManager.SM.Music.volume);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void SecretSetsTheModeAndShowsItsNoteForEightSeconds()
	{
		Game.Boot("Tester");
		Host.Handle("call UI Root UIManager.OptionOpen");
		GameObject note = GameObject.Find("UI Root/Menu/Option/Secret").GetComponent<Secret>().t;
		Assert.False(note.activeSelf);
		Host.Handle("call UI Root/Menu/Option/Secret Secret.OnChange true");
		Assert.True(GameManager.GM.Secret);
		// The note stays shown for just under 8 seconds and is hidden at 8.
		Engine.Run(7.9f);
		Assert.True(note.activeSelf);
		Engine.Run(0.1f);
		Assert.False(note.activeSelf);

		// Turning the mode off shows the note again at once.
		Host.Handle("call UI Root/Menu/Option/Secret Secret.OnChange false");
		Assert.False(GameManager.GM.Secret);
		Assert.True(note.activeSelf);
	}

	[Fact]
	public void ReviewHidesOnlyOnIphoneAndTheNickLabelKeepsToOneLine()
	{
		foreach (RuntimePlatform p in new[] { RuntimePlatform.Android, RuntimePlatform.IPhonePlayer })
		{
			Game.Boot("Tester");
			Application.platform = p;
			// The host is booted again after the platform is set, so the option panel is built for
			// that platform.
			Host.Boot(null);
			Host.Handle("call UI Root UIManager.OptionOpen");
			Assert.Equal(p == RuntimePlatform.Android, GameObject.Find("UI Root/Menu/Option/Review") != null);
		}
		UILabel nick = GameObject.Find("UI Root/Menu/NickColor").GetComponent<UILabel>();
		Assert.False(nick.multiLine);
		Assert.Equal(1, nick.maxLineCount);
	}
}

public class PlayerListTests
{
	[Fact]
	public void TheUserListMarksTheLocalPlayerOnlyAndEachAIPlayerOnceWithItsLevelAndHidesWhenNobodyIsIn()
	{
		Game.Boot("Tester");
		Host.Handle("call UI Root UIManager.ListOpen");
		// Before joining a game, opening the lists leaves the user list hidden.
		Assert.False(ViewManager.VM.UM.List.activeSelf);

		Ui.ListsInRoom();
		// The text is read once here, before the AI players spawn, yet the AI names are already
		// listed in it; the footer count of 9 is Tester, Bob and 7 AI players.
		string text = ViewManager.VM.UM.List.GetComponent<UILabel>().text;
		Assert.StartsWith("[B7F0B1][FF]Tester[CC]1\n", text);
		Assert.Single(text.Split('\n'), l => l.StartsWith("[B7F0B1]"));
		Assert.Contains("\n[FFFFFF][FF]Bob[CC]1\n", text);
		Assert.EndsWith("\n[b][B2EBF4]-  9  -", text);

		// The AI players, spawned in the round, carry their listed level on the name tag.
		Engine.Run(StaticManager.GameWaitTime + 1);
		Player_Controller[] ai = System.Array.FindAll(Object.FindObjectsOfType<Player_Controller>(), pc => pc.AI);
		Assert.Equal(7, ai.Length);
		foreach (Player_Controller pc in ai)
			Assert.Single(text.Split('\n'), l => l.Contains("[FF]" + pc.PlayerName + "[CC]") && l.EndsWith("[CC]" + pc.LM.text.Substring(3)));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TheJoinPanelShowsTheRosterOnlyOverTenPlayers()
	{
		Game.Boot("Tester");
		Host.Handle("call GameManager GameManager.JoinGame");
		Host.Handle("remote Bob");
		Host.Handle("remote Al");
		MainJoinpanel panel = ViewManager.VM.UM.JoinPanel.GetComponent<MainJoinpanel>();
		Engine.Run(1f);
		// Three humans plus the AI players are not over ten, so the roster stays hidden.
		Assert.False(panel.go.activeSelf);

		// A fourth human makes 11, over ten, so the roster shows; here the local player is white,
		// not green as in the user list.
		Host.Handle("remote Cy");
		Engine.Run(1f);
		Assert.True(panel.go.activeSelf);
		Assert.StartsWith("[FFFFFF][FF]Tester[CC]1\n", panel.ul.text);
		Assert.EndsWith("\n[FFFFFF][FF]Cy[CC]1\n[b][B2EBF4]-  11  -", panel.ul.text);

		// Child 10 is the eleventh entry, Cy; removing it leaves ten and hides the roster within a
		// second.
		Object.Destroy(GameManager.GM.playerList.GetChild(10).gameObject); // Cy leaves
		Engine.Run(1f);
		Assert.False(panel.go.activeSelf);
		Assert.Empty(Engine.Errors);
	}
}

public class BlockTests
{
	[Fact]
	public void BlockingTogglesAPlayerWithAChatNoticeAndRedInTheListAndClosesThePanel()
	{
		Ui.ListsInRoom();
		GameObject panel = ViewManager.VM.UM.List2;
		// items and chat are held once, so the later checks rely on these same list objects being
		// refilled in place.
		List<string> items = panel.GetComponent<UIPopupList>().items;
		List<string> chat = GameManager.GM.UTL.lines;
		Assert.Contains("[FFFFFF]Bob", items);
		Assert.DoesNotContain(items, x => x.Contains("Tester"));

		// Blocking closes the panel and adds an OFF line to chat; reopening lists Bob once, now in
		// red.
		Host.Handle("call UI Root/InfoPanel/List2 ListUserBlock.Block [FFFFFF]Bob");
		Assert.False(panel.activeSelf);
		Assert.Equal("[FFC19E]Bob OFF", chat.Last());
		Host.Handle("call UI Root UIManager.ListOpen");
		Assert.Single(items, x => x.EndsWith("Bob"));
		Assert.Contains("[FF0000]Bob", items);

		// Blocking a red entry unblocks it: an ON line is added to chat and Bob is white again.
		Host.Handle("call UI Root/InfoPanel/List2 ListUserBlock.Block [FF0000]Bob");
		Assert.Equal("[FFC19E]Bob ON", chat.Last());
		Host.Handle("call UI Root UIManager.ListOpen");
		Assert.Contains("[FFFFFF]Bob", items);

		int lines = chat.Count;
		// An unknown name still closes the panel but adds no chat line.
		Host.Handle("call UI Root/InfoPanel/List2 ListUserBlock.Block nobody");
		Assert.False(panel.activeSelf);
		Assert.Equal(lines, chat.Count);

		// A name that begins with the local name is listed and blocked on its own.
		Host.Handle("remote Tester2");
		Host.Handle("call UI Root UIManager.ListOpen");
		Host.Handle("call UI Root/InfoPanel/List2 ListUserBlock.Block [FFFFFF]Tester2");
		Assert.Equal("[FFC19E]Tester2 OFF", chat.Last());
		Assert.Empty(Engine.Errors);
	}
}

public class ChatTests
{
	[Fact]
	public void ChatCloseTogglesThePanelItsButtonAndTheIcon()
	{
		Game.Boot("Tester");
		ChatClose close = GameObject.Find("UI Root/InfoPanel/ChatClose").GetComponent<ChatClose>();
		// Each click flips the chat panel and its button together and swaps the icon texture
		// between UT1 and UT2.
		Host.Handle("call UI Root/InfoPanel/ChatClose ChatClose.OnClicked");
		Assert.False(close.Chat.activeSelf || close.ChatButton.activeSelf);
		Assert.Same(close.UT2, close.UT.mainTexture);
		Host.Handle("call UI Root/InfoPanel/ChatClose ChatClose.OnClicked");
		Assert.True(close.Chat.activeSelf && close.ChatButton.activeSelf);
		Assert.Same(close.UT1, close.UT.mainTexture);
	}
}
