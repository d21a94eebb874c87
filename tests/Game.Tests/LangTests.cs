/*
 * Checks how the system language picks a text table. Each of the seven languages in Seven has its
 * own table, and any other language falls back to English. A key with no entry comes back
 * unchanged, and item names, streak tags and AI name lists follow the chosen language.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class LangTests
{
	/// <summary>
	/// Game.Boot first boots as English. Setting the system language afterwards and booting the
	/// host again makes LangManager load the table for that language.
	/// </summary>
	static LangManager Boot(SystemLanguage language, string nick = null)
	{
		Game.Boot(nick);
		Application.systemLanguage = language;
		Host.Boot(null);
		return LangManager.LM;
	}

	static readonly SystemLanguage[] Seven = { SystemLanguage.English, SystemLanguage.Korean, SystemLanguage.Japanese, SystemLanguage.Thai, SystemLanguage.Indonesian, SystemLanguage.German, SystemLanguage.French };

	[Fact]
	public void EachOfTheSevenLanguagesHasItsOwnTableAndAnyOtherGetsEnglish()
	{
		string[] start = { "Game Start", "숨바꼭질 시작", "隠れん坊 スタート", " เกมซ่อนแอบ เริ่มต้นแล้ว", "petak umpet dimulai", "Spielstart", "Démarrer le jeu" };
		for (int i = 0; i < Seven.Length; i++)
		{
			LangManager lm = Boot(Seven[i]);
			// LangType is the language's position in Seven, so English is 0 and French is 6.
			Assert.Equal(i, lm.LangType);
			Assert.Equal(start[i], lm.getLang("start"));
		}
		Assert.Equal("Game Start", Boot(SystemLanguage.Spanish).getLang("start"));
		Assert.Equal(0, LangManager.LM.LangType);
	}

	[Fact]
	public void AMissingKeyGivesTheKeyAndItemAndTagNamesFollowTheLanguage()
	{
		LangManager lm = Boot(SystemLanguage.English);
		// A key with no entry, such as 60, is returned as it is. The item check further down
		// relies on this echo.
		Assert.Equal("campobject", lm.getLang("campobject"));
		Assert.Equal("60", lm.getLang("60"));
		Assert.Equal("[ffffff]book", lm.getLang("101"));
		Assert.Equal("[D1B2FF]Deca", lm.getTag(10));
		Assert.Equal("[8041D9]Crazy", lm.getTag(42));

		lm = Boot(SystemLanguage.Korean);
		Assert.Equal("캠프 사물", lm.getLang("campobject"));
		Assert.Equal("[ffffff]책", lm.getLang("101"));
		Assert.Equal("[8041D9]전설", lm.getTag(42));
		// German and the others past Thai name the items in English.
		Assert.Equal("[ffffff]book", Boot(SystemLanguage.German).getLang("101"));
	}

	[Fact]
	public void EveryItemAHiderCanWearHasANameInEveryLanguage()
	{
		foreach (SystemLanguage l in Seven)
		{
			LangManager lm = Boot(l);
			List<string> missing = new List<string>();
			// Item keys are the map index times 100 plus the item number, from 1 to getItemCount
			// minus 1. A key that comes back unchanged has no name in that table.
			for (int t = 0; t < StaticManager.MapCount; t++)
				for (int n = 1; n < StaticManager.getItemCount(t); n++)
					if (lm.getLang("" + (t * 100 + n)) == "" + (t * 100 + n)) missing.Add(l + " " + (t * 100 + n));
			Assert.Empty(missing);
		}
	}

	[Fact]
	public void AKoreanGameSaysSoAndNamesItsAIPlayersFromTheKoreanList()
	{
		LangManager lm = Boot(SystemLanguage.Korean, "Tester");
		Host.Handle("call GameManager GameManager.JoinGame");
		Assert.Equal("싱글모드", ViewManager.VM.Alert.GetComponent<UILabel>().text);
		Engine.Frame();
		List<string> nicks = new List<string>();
		foreach (Transform t in GameManager.GM.playerList) nicks.Add(t.GetComponent<JoinPlayer>().Nick);
		Assert.Equal(GameManager.GM.RoomSize, nicks.Count);
		// AIName is indexed by LangType, and only the current language's entry is filled. So in a
		// Korean game slot 1 holds the list and slot 0 stays null.
		Assert.All(nicks.FindAll(n => n != "Tester"), n => Assert.Contains(n, lm.AIName[1].ToArray()));
		Assert.Null(lm.AIName[0]);

		// French, like every language past Thai, takes the English list.
		lm = Boot(SystemLanguage.French);
		// getAINAME draws its name from the list at the current LangType index.
		Assert.Contains("Krrrrr", lm.AIName[6].ToArray());
		Assert.Contains(lm.getAINAME(), lm.AIName[6].ToArray());
		Assert.Empty(Engine.Errors);
	}
}
