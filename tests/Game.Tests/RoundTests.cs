/*
 * Plays whole rounds in single mode by moving the phase end times stored in each phase object's
 * networked data and running frames. It checks the room filled with AI players, the wait, ready
 * and seek phases and the next round, and the timed alerts. It also checks the two ways a round is
 * won, AI hiding and finding, and the death, spectating and one-time revival of the local player.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>Single mode: the rounds, the AI players, death and revival (GAPS.md 4: 13, 17, 18).</summary>
public class RoundTests
{
	static GameManager GM => GameManager.GM;
	static UILabel Alert => ViewManager.VM.Alert.GetComponent<UILabel>();

	static void Join()
	{
		Game.Boot("Tester");
		Host.Handle("call GameManager GameManager.JoinGame");
	}

	/// <summary>Sets the phase object's end time (its networked data) to seconds from now.</summary>
	static void EndIn(PhotonView phase, int seconds, float run = 0.1f)
	{
		// The phase reads its end time from instantiationData[0] in whole seconds. Frames are run
		// afterwards so the phase sees the new time.
		phase.instantiationData[0] = (int)PhotonNetwork.time + seconds;
		Engine.Run(run);
	}

	static Player_Controller[] Team(Transform t) => t.GetComponentsInChildren<Player_Controller>();
	static Player_Controller[] Players() => Team(GM.Hider).Concat(Team(GM.Seeker)).ToArray();
	/// <summary>
	/// The single player that is not AI, or null once the local player is gone.
	/// </summary>
	static Player_Controller Local() => Players().SingleOrDefault(p => !p.AI);

	/// <summary>Runs the game for seconds; each text the labels began to show, in order.</summary>
	static List<string> Shown(float seconds, params UI_AlertText[] alerts)
	{
		UILabel[] labels = alerts.Select(a => a.GetComponent<UILabel>()).ToArray();
		string[] text = labels.Select(l => l.text).ToArray();
		float[] alpha = labels.Select(l => l.alpha).ToArray();
		List<string> seen = new List<string>();
		for (int i = 0; i < seconds / Time.fixedDeltaTime; i++)
		{
			Engine.Frame();
			for (int k = 0; k < labels.Length; k++)
			{
				// A text is counted when the label is visible and it was hidden before or its text
				// changed. So the same text that fades in again counts again.
				if (labels[k].alpha > 0 && (alpha[k] <= 0 || labels[k].text != text[k])) seen.Add(labels[k].text);
				text[k] = labels[k].text;
				alpha[k] = labels[k].alpha;
			}
		}
		return seen;
	}

	/// <summary>Skips the wait and the ready phase: the seek begins.</summary>
	static void Seek()
	{
		// Ending the wait first creates the ready phase; ending that starts the seek.
		EndIn(GM.GameWait, 0);
		EndIn(GM.GameReady, 0);
	}

	/// <summary>A shown item of the map: a place a hider is not.</summary>
	static Transform Item() => GM.MM.getObject(GM.MM.Type)[0].transform.Cast<Transform>().First(t => t.gameObject.activeSelf);

	[Fact]
	public void JoinFillsAnOfflineRoomAndPlaysWaitReadySeekUntilTimeOverThenTheNextRound()
	{
		Join();
		Assert.True(PhotonNetwork.inRoom && PhotonNetwork.isMasterClient);
		JoinPlayer[] room = GM.playerList.GetComponentsInChildren<JoinPlayer>();
		// The room is filled to 8: the local nick first, then AI nicks, none empty or repeated.
		Assert.Equal(8, room.Length);
		Assert.Equal("Tester", room[0].Nick);
		Assert.DoesNotContain(room.Skip(1), j => j.Nick == "Tester" || j.Nick == "");
		Assert.True(GM.GameWait != null);
		Assert.Empty(Players());

		// Ten seconds runs through the wait phase into the ready phase.
		List<string> alerts = Game.Watch(Alert, 10);
		Assert.True(GM.GameWait == null);
		Assert.True(GM.GameReady != null);
		MapElement map = Object.FindObjectsOfType<MapElement>().Single();
		// The map object carries the map type as a string, and of the 13 maps only that one is
		// active.
		Assert.Equal("" + GM.MM.Type, map.GetComponent<PhotonView>().instantiationData[0]);
		Assert.Equal(new[] { GM.MM.Type }, Enumerable.Range(0, 13).Where(i => GM.MM.Maps[i].gameObject.activeSelf));
		Player_Controller[] players = Players();
		Assert.Equal(room.Select(j => j.Nick).OrderBy(n => n), players.Select(p => p.PlayerName).OrderBy(n => n));
		Assert.NotEmpty(Team(GM.Seeker));
		foreach (Player_Controller p in players)
		{
			object[] d = p.pv.instantiationData;
			int skin = (int)d[1];
			Assert.Equal(p.PlayerName, d[0]);
			// d[2] is true for the AI players; d[5] starts false for every player.
			Assert.Equal(p.PlayerName != "Tester", (bool)d[2]);
			Assert.False((bool)d[5]);
			// A hider's skin is 1000 plus an item from 1 to getItemCount minus 1; a tagger's skin
			// is 0 to SkinCount minus 1.
			if (p.PCTeam == PunTeams.Team.blue) Assert.InRange(skin - 1000, 1, StaticManager.getItemCount(GM.MM.Type) - 1);
			else Assert.InRange(skin, 0, StaticManager.SkinCount - 1);
		}
		Assert.Equal(Local().PCTeam, GM.Team);
		// The camera follows a local hider's viewpoint and has no target for a tagger.
		Assert.True(GM.fcamera.Target == (GM.Team == PunTeams.Team.blue ? Local().ViewPoint : null));
		Assert.True(GM.Gamein);

		// The ready phase ends within 2 seconds of GameReadyTime from now.
		Assert.InRange((int)GM.GameReady.instantiationData[0] - PhotonNetwork.time, StaticManager.GameReadyTime - 2, StaticManager.GameReadyTime);
		EndIn(GM.GameReady, 1);
		alerts.AddRange(Game.Watch(Alert, 4));
		Assert.True(GM.GameReady == null);
		Assert.Equal(new[] { "Single Mode", GM.Team == PunTeams.Team.red ? "Tagger Team" : "Hide Team", "Game Start" }, alerts.Distinct());
		// GameTimes is the whole seconds left in the seek, between 170 and 180 at the start.
		Assert.Equal((int)((int)GM.GameStart.instantiationData[0] - PhotonNetwork.time), GM.GameTimes);
		Assert.InRange(GM.GameTimes, 170, 180);

		EndIn(GM.GameStart, 2);
		// Running out the time gives the hiders the win and starts the next wait.
		Assert.Contains("TimeOver\nHide Team Win", Game.Watch(Alert, 9));
		Assert.True(GM.min1 && GM.min2);
		Assert.True(GM.GameStart == null);
		Assert.True(GM.GameWait != null);
		EndIn(GM.GameWait, 0);
		Assert.NotEqual(map, Object.FindObjectsOfType<MapElement>().Single());
		Assert.Equal(8, Players().Length);
		// All players from the last round are destroyed, which Unity's == null reports.
		Assert.All(players, p => Assert.True(p == null));
		// The minute flags are set during one round and cleared for the next.
		Assert.False(GM.min1 || GM.min2);
		Assert.True(GM.GameReady != null);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TheTimeAlertsShowOnceEachBeforeTheTimeOverAndTheLocalTaggerGetsOneArrow()
	{
		Join();
		Random.InitState(2); // the local player is a tagger
		Seek();
		// With 121 seconds left, the two-minute alert falls within the 14 seconds watched.
		EndIn(GM.GameStart, 121, 0);
		List<string> seen = Shown(14, ViewManager.VM.Alert, ViewManager.VM.Info);
		// With 46 seconds left, the 45-second alert comes next, followed by the notice that tagger
		// health is not used.
		EndIn(GM.GameStart, 46, 0);
		seen.AddRange(Shown(3, ViewManager.VM.Alert, ViewManager.VM.Info));
		Assert.Equal(PunTeams.Team.red, GM.Team);
		Assert.Single(Local().GetComponentsInChildren<Object_Arrow>());
		EndIn(GM.GameStart, 1, 0);
		seen.AddRange(Shown(16, ViewManager.VM.Alert, ViewManager.VM.Info));
		// Each time alert shows once, in this order.
		Assert.Equal(new[] { "2 minutes remain", "45 seconds remain", "Now, Tagger's health is not consumed", "TimeOver\nHide Team Win" },
			seen.Where(t => t.Contains("remain") || t.StartsWith("Now") || t.StartsWith("TimeOver")));
	}

	[Fact]
	public void TheRoundEndsHideTeamWinWhenTaggersMissTooOftenAndTaggerTeamWinWhenEveryHiderIsFound()
	{
		Join();
		Seek();
		// Five health; a miss costs one while more than 50 s are left, a find gives one back.
		Player_Controller a = Team(GM.Seeker)[0], b = Team(GM.Seeker)[1];
		for (int i = 0; i < 4; i++) a.Hit(Item());
		a.Hit(Team(GM.Hider).First(p => p.AI).transform);
		a.Hit(Item());
		Assert.True(a.Alive);
		a.Hit(Item());
		for (int i = 0; i < 5; i++) b.Hit(Item());
		Assert.False(a.Alive || b.Alive);
		// Dead taggers are removed within 3.5 seconds, and with none left the round ends.
		Engine.Run(3.5f);
		Assert.Empty(Team(GM.Seeker));
		Assert.True(GM.GameStart == null && GM.GameWait != null);
		Assert.Contains("Hide Team Win", Game.Watch(Alert, 12));

		EndIn(GM.GameReady, 0);
		a = Team(GM.Seeker)[0];
		// With 50 seconds left, five misses cost nothing and a stays alive.
		EndIn(GM.GameStart, 50);
		for (int i = 0; i < 5; i++) a.Hit(Item());
		Assert.True(a.Alive);
		// Finding every hider ends the round for the taggers.
		foreach (Player_Controller h in Team(GM.Hider)) a.Hit(h.transform);
		Engine.Run(0.5f);
		Assert.Empty(Team(GM.Hider));
		Assert.True(GM.GameStart == null && GM.GameWait != null);
		Assert.Contains("Tagger Team Win", Game.Watch(Alert, 9));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void AIHidersHideWhileReadyAndAITaggersFindThem()
	{
		Join();
		EndIn(GM.GameWait, 0);
		Relocate map = GM.MM.Maps[GM.MM.Type];
		Player_Controller[] hiders = Team(GM.Hider).Where(p => p.AI).ToArray();
		// The AI hiders start at the map's Pos.
		Assert.All(hiders, h => Assert.Equal(map.Pos, h.transform.position));
		EndIn(GM.GameReady, 12);
		Engine.Run(12);
		// Hiding spots are the HidePoint children plus dynamic items that are hidden, compared on
		// x and z only.
		Vector3[] spots = map.HidePoint.transform.Cast<Transform>().Concat(map.DynamicItem.transform.Cast<Transform>().Where(t => !t.gameObject.activeSelf))
			.Select(t => new Vector3(t.position.x, 0, t.position.z)).ToArray();
		Assert.All(hiders, h => Assert.Contains(spots, s => Vector3.Distance(s, new Vector3(h.transform.position.x, 0, h.transform.position.z)) < 1));
		Assert.True(GM.GameStart != null);

		List<string> found = Shown(40, ViewManager.VM.Info2);
		// A hider that was found has been destroyed, and the Info2 message names a tagger and that
		// hider.
		Player_Controller gone = hiders.First(h => h == null);
		string[] by = Team(GM.Seeker).Select(t => "-" + t.PlayerName + "- found " + gone.PlayerName + " (").ToArray();
		Assert.Contains(found, f => by.Any(f.StartsWith));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void AFoundHiderDiesAndSpectatesWithNoRevivalLateInTheSeek()
	{
		Join();
		Seek();
		// 100 seconds left is too late in the seek for a revival offer.
		EndIn(GM.GameStart, 100);
		Player_Controller me = Local(), tagger = Team(GM.Seeker)[0];
		Advertisement.adReady = true;
		Random.InitState(3); // the offer, were it made, would pick the revival
		tagger.Hit(me.transform);
		Assert.False(me.Alive);
		Assert.Equal(PunTeams.Team.none, GM.Team);
		// The dead player's team becomes none, and every heart is hidden.
		Assert.All(GM.HM.Hearts, h => Assert.False(h.activeSelf));
		List<string> seen = Shown(16, ViewManager.VM.Alert, ViewManager.VM.Info);
		Assert.True(me == null);
		Assert.Null(Local());
		Assert.False(Advertisement.adReady);
		Assert.False(GM.rev || GM.Gamein);
		Assert.True(GM.fcamera.Target == null);
		// The spectating camera sits at its AL position.
		Assert.Equal(GM.fcamera.AL.position, GM.fcamera.transform.position);
		Assert.False(GM.JC.HiderButton.activeSelf);
		Assert.Contains(tagger.PlayerName + " found you", seen);
		Assert.Contains("Spectating", seen);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void AnEarlyDeathWithAnAdReadyRevivesOncePerRound()
	{
		Join();
		Seek();
		// AdmobCall(true) on its own does not set rev.
		GM.AdmobCall(true);
		Engine.Frame();
		Assert.False(GM.rev);
		Assert.Equal(8, Players().Length);
		Player_Controller tagger = Team(GM.Seeker)[0];
		Advertisement.adReady = true;
		Random.InitState(3); // the offer picks the revival, here and below
		tagger.Hit(Local().transform);
		Engine.Run(1);
		Player_Controller me = Local();
		// A revived player is made again with d[5] true, back on the hiders' team and followed by
		// the camera.
		Assert.True((bool)me.pv.instantiationData[5]);
		Assert.Equal(PunTeams.Team.blue, me.PCTeam);
		Assert.Equal(PunTeams.Team.blue, GM.Team);
		Assert.True(GM.rev && GM.Gamein);
		Assert.Equal(me.ViewPoint, GM.fcamera.Target);
		Assert.False(Advertisement.adReady);

		Advertisement.adReady = true;
		Random.InitState(3);
		// The second death in the same round is final.
		tagger.Hit(me.transform);
		Engine.Run(1);
		Assert.Null(Local());
		Assert.False(Advertisement.adReady);
		Assert.Contains("You have revived", Game.Watch(Alert, 20));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ATaggerWhoseMissesUseUpItsHealthDies()
	{
		Join();
		Random.InitState(2); // the local player is a tagger
		Seek();
		Engine.Run(1);
		Player_Controller me = Local();
		Assert.Equal(PunTeams.Team.red, GM.Team);
		for (int i = 0; i < 5; i++)
		{
			Assert.True(me.Alive);
			// A hit on the floor is a miss, and five misses use up the health.
			Host.Handle("tap 400 20"); // the floor in front
			Engine.Run(1.1f);
		}
		Assert.False(me.Alive);
		Assert.Equal(PunTeams.Team.none, GM.Team);
		Assert.Contains("All health have been consumed", Game.Watch(Alert, 10));
		Assert.True(me == null);
		Assert.False(GM.Gamein);
		Assert.Equal(GM.fcamera.AL.position, GM.fcamera.transform.position);
		// With the local tagger gone, one seeker is left.
		Assert.Single(Team(GM.Seeker));
		Assert.Empty(Engine.Errors);
	}
}
