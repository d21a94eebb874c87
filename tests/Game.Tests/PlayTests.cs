/*
 * Plays single games as the local player and checks what the hider and the tagger can do. Join
 * tries seeds until the local player lands on the wanted side. Seek goes on into the seek phase
 * with the AI taggers benched and the tagger at (0, -10), and Put places players by hand. Taps are
 * sent at screen points, and Run collects the texts the labels show. The tests check movement and
 * joystick lock, gold and exp, the out-of-map check, finds, misses and hearts, streak tags, the
 * bomb, the last-minute arrow and the effect objects.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PlayTests
{
	static GameManager GM { get { return GameManager.GM; } }

	/// <summary>
	/// One stored seed per side, so that a later Join starts from a seed that already gave that
	/// side.
	/// </summary>
	static Dictionary<bool, int> seeds = new Dictionary<bool, int> { { false, 1 }, { true, 1 } };

	/// <summary>Joins a single game as "Tester", trying seeds until the local player is on the wanted side; stops in the ready phase.</summary>
	static Player_Controller Join(bool tagger)
	{
		// Each failed seed bumps the stored seed; the loop has no other exit.
		for (int seed = seeds[tagger]; ; seed = ++seeds[tagger])
		{
			Game.Boot("Tester");
			Random.InitState(seed);
			Host.Handle("call GameManager GameManager.JoinGame");
			// 10.5 seconds runs through the wait phase into the ready phase, where the teams are
			// set.
			Engine.Run(10.5f);
			// The red team is the taggers.
			if ((GM.Team == PunTeams.Team.red) == tagger)
				foreach (Player_Controller pc in Object.FindObjectsOfType<Player_Controller>()) if (!pc.AI) return pc;
		}
	}

	/// <summary>Joins as the tagger and runs into the seek, the AI taggers benched.</summary>
	static Player_Controller Seek()
	{
		Player_Controller pc = Join(true);
		while (GM.GameStart == null) Engine.Frame();
		Bench();
		Engine.Run(1f);
		Put(pc, 0, -10);
		return pc;
	}

	/// <summary>Stands a player at (x, z) facing +z, its agent stopped.</summary>
	static void Put(Player_Controller pc, float x, float z)
	{
		pc.transform.position = new Vector3(x, 0.5f, z);
		pc.transform.rotation = Quaternion.identity;
		// The agent is stopped, so that the player stays where it was put.
		pc.GetComponent<NavMeshAgent>().Stop();
	}

	/// <summary>Keeps the AI taggers out of play, so that they find no one.</summary>
	static void Bench()
	{
		foreach (Transform t in GM.Seeker) if (t.GetComponent<Player_Controller>().AI) t.gameObject.SetActive(false);
	}

	static List<Player_Controller> Hiders()
	{
		List<Player_Controller> l = new List<Player_Controller>();
		foreach (Transform t in GM.Hider) l.Add(t.GetComponent<Player_Controller>());
		return l;
	}

	/// <summary>Taps the hider where the camera sees it.</summary>
	static void TapOn(Player_Controller h)
	{
		Engine.Frame();
		// Child 2 is the item the player wears; its collider's centre is projected to screen
		// coordinates.
		Vector3 s = Camera.main.WorldToScreenPoint(h.transform.GetChild(2).GetComponent<Collider>().bounds.center);
		// The invariant culture keeps a dot as the decimal separator in the command.
		Host.Handle(string.Format(System.Globalization.CultureInfo.InvariantCulture, "tap {0} {1}", s.x, s.y));
	}

	/// <summary>
	/// Counts the hearts that are active.
	/// </summary>
	static int Hearts() { return System.Array.FindAll(GM.HM.Hearts, h => h.activeSelf).Length; }

	/// <summary>Runs the game, adding each text the alert and info labels show.</summary>
	static void Run(float seconds, List<string> said)
	{
		// Steps one frame per fixed time step, so 1 second at a step of 0.02 is 50 frames.
		for (int i = 0; i < seconds / Time.fixedDeltaTime; i++)
		{
			Engine.Frame();
			foreach (UI_AlertText a in new[] { ViewManager.VM.Alert, ViewManager.VM.Info, ViewManager.VM.Info2 })
				if (!said.Contains(a.GetComponent<UILabel>().text)) said.Add(a.GetComponent<UILabel>().text);
		}
	}

	[Fact]
	public void HiderWearsAnItemAndMovesWithTheJoystickUnlessLocked()
	{
		Player_Controller pc = Join(false);
		// For a hider, instantiationData[1] is 1000 plus the item number.
		int item = (int)pc.pv.instantiationData[1] - 1000;
		Assert.Equal(GM.Hider, pc.transform.parent);
		Assert.Equal(PunTeams.Team.blue, pc.PCTeam);
		Assert.Equal("Item " + item, pc.transform.GetChild(2).name);
		// SkinItemLang is the item's language key: the map type times 100 plus the item.
		Assert.Equal(item + GM.MM.Type * 100, pc.SkinItemLang);
		Assert.True(GM.JC.HiderButton.activeSelf && !GM.JC.TaggerButton.activeSelf);
		Assert.Equal(1, Hearts());
		Assert.Same(pc.ViewPoint, GM.fcamera.Target);

		Vector3 start = pc.transform.position;
		// One second of full forward axis moves the hider 3 to 4 units along +z.
		Host.Handle("axis 0 1");
		Host.Handle("wait 1");
		Assert.InRange(pc.transform.position.z - start.z, 3f, 4f);
		Assert.True(pc.ani.GetFloat("Speed") > 0);

		// Lock makes the body kinematic and holds the hider still; a second Lock releases it.
		Host.Handle("call UI Root/Joystick JoystickController.Lock");
		Vector3 held = pc.transform.position;
		Host.Handle("wait 1");
		Assert.Equal(held, pc.transform.position);
		Assert.True(pc.rb.isKinematic);
		Host.Handle("call UI Root/Joystick JoystickController.Lock");
		Host.Handle("wait 0.5");
		Assert.True(pc.transform.position.z > held.z + 1);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void MovingEarnsGoldAndExpAfterFourAndAHalfSecondsOfTheSeekOnly()
	{
		Player_Controller pc = Join(false);
		Host.Handle("axis 0 1");
		// Five seconds of moving in the ready phase earns nothing.
		Host.Handle("wait 5");
		Assert.Equal(0, GM.getGold());

		while (GM.GameStart == null) Engine.Frame();
		Bench();
		Put(pc, 0, -8);
		// The stop resets the count, so only the 4.3 plus 0.3 seconds of backward movement count.
		// 4.3 seconds gives nothing; 4.6 seconds passes 4.5 and gives 1 gold.
		Host.Handle("wait 3");
		// A stop starts the count again.
		Host.Handle("axis 0 0");
		Host.Handle("wait 0.1");
		Host.Handle("axis 0 -1");
		Host.Handle("wait 4.3");
		Assert.Equal(0, GM.getGold());
		Host.Handle("wait 0.3");
		Assert.Equal(1, GM.getGold());
		Assert.Equal("1", ViewManager.VM.GoldText.text);
		// That one payout also fills the exp bar to 0.03.
		Assert.Equal(0.03f, GM.UL.US.value, 3);
	}

	[Fact]
	public void HiderOffTheFloorOrInAWallIsToldAndMovedToAnOpenSpotOnTheFourthCheck()
	{
		Player_Controller pc = Join(false);
		List<string> said = new List<string>();
		Host.Handle("call UI Root/Joystick JoystickController.Lock");
		// x 20 is off the floor.
		pc.transform.position = new Vector3(20, 0.5f, 0);
		int frames = 0;
		while (pc.transform.position.x == 20 && frames++ < 500) Run(0.02f, said);
		Assert.InRange(frames, 301, 400);
		Assert.Contains(LangManager.LM.getLang("outmap"), said);
		// The hider is moved to one of the map's item positions, at height 2.5, and unlocked.
		Vector3 spot = System.Array.Find(GM.MM.ItemPostion[GM.MM.Type], v => v.x == pc.transform.position.x && v.z == pc.transform.position.z);
		Assert.Equal(new Vector3(spot.x, 2.5f, spot.z), pc.transform.position);
		Assert.False(pc.Lock || pc.rb.isKinematic);

		// Checks come every 2 s from the move: three out, one back on the floor, three out again: no move.
		pc.transform.position = new Vector3(20, 0.5f, 0);
		Engine.Run(7f);
		pc.transform.position = new Vector3(0, 0.5f, -12);
		Engine.Run(2f);
		pc.transform.position = new Vector3(14.8f, 0.5f, 0);
		Engine.Run(6.5f);
		Assert.Equal(14.8f, pc.transform.position.x);
		// The next check is the fourth out in a row, so the hider is lifted to y 2.5.
		Engine.Run(1f);
		Assert.Equal(2.5f, pc.transform.position.y);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TaggerTapFindsANearHiderWithItsNameHealAndGold()
	{
		Player_Controller pc = Seek();
		Assert.Equal(PunTeams.Team.red, pc.PCTeam);
		Assert.Same(pc.ViewPoint, GM.fcamera.Target);
		// A tap on empty ground is a miss and costs one heart: 5 becomes 4.
		Host.Handle("tap 400 10");
		Assert.Equal(4, Hearts());
		Host.Handle("wait 1.1");

		Player_Controller h = Hiders()[0];
		Put(h, 0, -7);
		TapOn(h);
		Assert.False(h.Alive);
		// A find gives the heart back (4 to 5) and 10 gold.
		Assert.Equal(5, Hearts());
		Assert.Equal(10, GM.getGold());
		List<string> said = new List<string>();
		Run(8f, said);
		// The found message fills hasfound with the hider's name and its item's name in brackets.
		Assert.Contains(string.Format(LangManager.LM.getLang("hasfound"), h.PlayerName + " (" + LangManager.LM.getLang(h.SkinItemLang.ToString()) + ")"), said);
		Assert.DoesNotContain(h, Hiders());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TapsOutOfRangeOrBesideTheMiddleFindNothingAndMissesAreFreeInTheLastFiftySeconds()
	{
		Player_Controller pc = Seek();
		List<Player_Controller> hs = Hiders();
		// The tagger stands at (0, -10). hs[0] is 6 units ahead, out of range, and hs[1] is 2
		// ahead but 1 to the side.
		Put(hs[0], 0, -4);
		Put(hs[1], 1, -8);
		List<string> said = new List<string>();
		TapOn(hs[0]);
		Run(0.2f, said);
		TapOn(hs[1]);
		Run(4f, said);
		Assert.True(hs[0].Alive && hs[1].Alive);
		Assert.Contains(LangManager.LM.getLang("farrange"), said);
		// Neither tap costs a heart.
		Assert.Equal(5, Hearts());

		while (GM.GameTimes > 50) Engine.Frame();
		for (int i = 0; i < 5; i++)
		{
			Put(pc, 0, -10);
			Host.Handle("tap 400 10");
			Host.Handle("wait 0.7");
		}
		Assert.Equal(5, Hearts());
		Assert.True(pc.Alive);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void FiveMissesKillTheTagger()
	{
		Player_Controller pc = Seek();
		List<string> said = new List<string>();
		// Five misses take the hearts from 5 to 0.
		for (int i = 0; i < 5; i++)
		{
			Host.Handle("tap 400 10");
			Run(1.1f, said);
		}
		Assert.Equal(0, Hearts());
		Assert.False(pc.Alive);
		// A dead tagger's team becomes none.
		Assert.Equal(PunTeams.Team.none, GM.Team);
		Assert.Contains(LangManager.LM.getLang("dead"), said);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void EachFindFromTheSecondNamesTheStreakAndTheLastHiderPaysDouble()
	{
		Player_Controller pc = Seek();
		List<string> said = new List<string>();
		int n = 0, gold = 0;
		while (GM.Hider.childCount > 0)
		{
			Player_Controller h = Hiders()[0];
			// Each find pays 10 gold, and the last hider pays 20.
			bool last = GM.Hider.childCount == 1;
			Put(pc, 0, -10);
			Put(h, 0, -7);
			TapOn(h);
			n++;
			Assert.Equal(gold += last ? 20 : 10, GM.getGold());
			Run(1.1f, said);
		}
		Run(20f, said);
		Assert.True(n >= 3);
		// A streak tag is shown from the second find on, naming the streak by its count, up to n.
		Assert.Contains(said, s => s.EndsWith("\n" + LangManager.LM.getTag(2) + LangManager.LM.getLang("tag")));
		Assert.Contains(said, s => s.EndsWith("\n" + LangManager.LM.getTag(n) + LangManager.LM.getLang("tag")));
		Assert.Contains(LangManager.LM.getLang("lasttag"), said);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TheTaggersOneBombBlastsWhereItHitsAndFindsTheHidersThere()
	{
		Player_Controller pc = Seek();
		Assert.True(pc.boom && GM.JC.BoomButton1.activeSelf);
		List<Player_Controller> hs = Hiders();
		Put(hs[0], 0, 12);
		Put(hs[1], 0, 8);
		// The other seeker is an AI tagger. It is woken and put 2 units beside hs[0] to show the
		// blast does not find taggers.
		Player_Controller ai = GM.Seeker.GetChild(GM.Seeker.GetChild(0) == pc.transform ? 1 : 0).GetComponent<Player_Controller>();
		ai.gameObject.SetActive(true);
		Put(ai, 2, 12);
		Host.Handle("call UI Root/Joystick JoystickController.Boom");
		Assert.False(pc.boom || GM.JC.BoomButton1.activeSelf);
		Assert.NotNull(GameObject.Find("Boom"));
		// A second Boom has no bomb left and makes nothing.
		Host.Handle("call UI Root/Joystick JoystickController.Boom");

		int frames = 0;
		while (GameObject.Find("Explosion") == null && frames++ < 100) Engine.Frame();
		// From z -9 at 20 a second, to the wall at z 15.
		Assert.InRange(frames, 50, 65);
		Assert.InRange(GameObject.Find("Explosion").transform.position.z, 14f, 15f);
		Engine.Frame();
		Assert.False(hs[0].Alive);
		// hs[1] at z 8 is out of the blast, and the AI tagger is unharmed. Only the one find pays
		// 10 gold.
		Assert.True(hs[1].Alive && ai.Alive);
		Assert.Equal(10, GM.getGold());
		List<string> said = new List<string>();
		Run(1f, said);
		Assert.Contains(string.Format(LangManager.LM.getLang("hasfound"), hs[0].PlayerName + " (" + LangManager.LM.getLang(hs[0].SkinItemLang.ToString()) + ")"), said);
		// No message may keep an unfilled {0}.
		Assert.DoesNotContain(said, t => t.Contains("{0}"));
		Assert.Null(GameObject.Find("Explosion"));
		Assert.Null(GameObject.Find("Boom"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ABombThatHitsNothingIsGoneAfterThreeSeconds()
	{
		Player_Controller pc = Seek();
		// The player is pitched so the bomb flies where it hits nothing. It is still there at 2.9
		// seconds and gone by 3.1.
		pc.transform.rotation = Quaternion.Euler(-90, 0, 0);
		Host.Handle("call UI Root/Joystick JoystickController.Boom");
		Host.Handle("wait 2.9");
		Assert.NotNull(GameObject.Find("Boom"));
		Host.Handle("wait 0.2");
		Assert.Null(GameObject.Find("Boom"));
		Assert.Null(GameObject.Find("Explosion"));
	}

	[Fact]
	public void AtTheLastMinuteTheTaggerGetsAnArrowThatPointsAtAHiderAndShrinksAway()
	{
		Player_Controller pc = Seek();
		while (!GM.min1) Engine.Frame();
		Transform arrow = pc.transform.Find("Arrow");
		Engine.Run(0.04f);
		// The arrow faces a hider to within a dot product of 0.999.
		Assert.Contains(Hiders(), h => Vector3.Dot(arrow.forward, (h.transform.position - arrow.position).normalized) > 0.999f);
		float scale = arrow.localScale.x;
		Host.Handle("wait 1");
		// It shrinks over a second, and it is gone within 3.5 seconds.
		Assert.InRange(arrow.localScale.x, 0.1f, scale * 0.99f);
		Host.Handle("wait 2.5");
		Assert.Null(pc.transform.Find("Arrow"));
	}

	[Fact]
	public void EffectsCreditGoldAndExpShowTheLevelAndRemoveThemselves()
	{
		Game.Boot("Tester");
		// One pickup gives 10 gold and fills the Level 1 exp bar to 0.3.
		GM.getPointPlay(Vector3.zero);
		Assert.Equal(10, GM.getGold());
		Assert.Equal("10", ViewManager.VM.GoldText.text);
		Assert.Equal("Lv.1", GM.UL.UL.text);
		Assert.Equal(0.3f, GM.UL.US.value, 3);
		// Adding 80 exp passes Level 1, and the bar starts Level 2 at 0.05.
		GM.addExp(80);
		Assert.Equal("Lv.2", GM.UL.UL.text);
		Assert.Equal(0.05f, GM.UL.US.value, 3);

		EffManager.EM.EffLoad(0, 0, Vector3.zero);
		// The arrow goes at once when there is no hider.
		Object.Instantiate(Resources.Load("Object/Arrow"));
		Host.Handle("wait 1.9");
		Assert.Null(GameObject.Find("Arrow"));
		// The three Hit objects from EffLoad are still there at 1.9 seconds and gone by 2.1.
		Assert.Equal(3, Object.FindObjectsOfType<Hit>().Length);
		Host.Handle("wait 0.2");
		Assert.Empty(Object.FindObjectsOfType<Hit>());
	}
}
