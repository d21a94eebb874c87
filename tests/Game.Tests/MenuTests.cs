/*
 * Drives the menu through Host commands and reads back which objects are active. It covers the
 * keyboard setup and first scene at boot, and the login or menu screen chosen by a saved nick. It
 * also covers the panels that toggle against JoinPanel, the dialogs shown one at a time, the
 * buttons locked after a scene reload and refilled over about 14 seconds, the gold label across
 * reloads, and the ad views.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MenuTests
{
	/// <summary>The names of the objects that show, in order.</summary>
	static string Shown(params GameObject[] list) { return string.Join(" ", list.Where(g => g.activeInHierarchy).Select(g => g.name)); }
	/// <summary>
	/// Lists the top-level screens in a fixed order, so the expected strings read like "Menu
	/// InfoPanel".
	/// </summary>
	static string Screens() { ViewManager vm = ViewManager.VM; return Shown(vm.Login, vm.Menu, vm.Game, vm.Joystick, vm.InfoPanel, vm.Reconnect); }
	/// <summary>
	/// Calls one UIManager method through the host first, then reports which panels and dialogs are
	/// active afterwards.
	/// </summary>
	static string Ui(string method) { Host.Handle("call UI Root UIManager." + method); UIManager um = ViewManager.VM.UM; return Shown(um.TaggerPanel, um.ObjectPanel, um.ShopPanel, um.JoinPanel, um.Option, um.Server, um.Channel, um.NickChange, um.List, um.List2); }
	/// <summary>
	/// Each button reads as "collider enabled:fill amount", for example "False:0.50" halfway
	/// through a refill.
	/// </summary>
	static string Buttons() { UIManager um = ViewManager.VM.UM; return string.Join(" ", new[] { um.ServerB, um.ChannelB, um.OptionB }.Select(b => b.GetComponent<BoxCollider>().enabled + ":" + b.GetComponent<UITexture>().fillAmount.ToString("0.00"))); }

	[Fact]
	public void BootSetsTheKeyboardAndLoadsTheGameWithLoginOrWithASavedNickTheMenu()
	{
		// These start at the opposite of what boot sets, so the asserts below show that boot
		// changed them.
		AndroidKeyboardManager.installed = false;
		AndroidKeyboard.AdditionalOptions.fullScreen = true;
		AndroidKeyboard.AdditionalOptions.softInputMode = null;
		Game.Boot();
		Assert.True(AndroidKeyboardManager.installed);
		Assert.False(AndroidKeyboard.AdditionalOptions.fullScreen);
		Assert.Equal(AndroidKeyboard.InputAdjustType.SOFT_INPUT_ADJUST_PAN, AndroidKeyboard.AdditionalOptions.softInputMode);
		// Boot loads scene 1. With no saved nick it shows Login, and the nick stays empty.
		Assert.Equal(1, Engine.LoadedScene);
		Assert.Equal("Login Reconnect", Screens());
		Assert.Equal("", GameManager.GM.NickName);

		// With a nick in the prefs, the same boot goes to the menu instead.
		Game.Boot("Tester");
		Assert.Equal("Menu InfoPanel", Screens());
		Assert.Equal("Tester", GameManager.GM.NickName);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void MenuPanelsToggleWithTheJoinPanelAndTheDialogsShowOneAtATime()
	{
		Game.Boot("Tester");
		// allClose leaves JoinPanel as the only panel.
		Assert.Equal("JoinPanel", Ui("allClose"));
		Assert.Equal("TaggerPanel", Ui("TaggerOpen"));
		Assert.Equal("ObjectPanel", Ui("ObjectOpen"));
		Assert.Equal("ShopPanel", Ui("ShopOpen"));
		// Opening the panel that is already open closes it and brings JoinPanel back.
		Assert.Equal("JoinPanel", Ui("ShopOpen"));
		Assert.Equal("ObjectPanel", Ui("ObjectOpen"));
		Assert.Equal("JoinPanel", Ui("ObjectOpen"));
		Assert.Equal("TaggerPanel", Ui("TaggerOpen"));
		Assert.Equal("JoinPanel", Ui("TaggerOpen"));

		// The dialogs show on top of JoinPanel, and opening one hides whichever dialog was
		// showing.
		Assert.Equal("JoinPanel Option", Ui("OptionOpen"));
		Assert.Equal("JoinPanel Server", Ui("ServerOpen"));
		Assert.Equal("JoinPanel Channel", Ui("ChannelOpen"));
		Assert.Equal("JoinPanel NickChange", Ui("NickChangeOpen"));
		Assert.Equal("JoinPanel Option", Ui("OptionOpen"));
		Assert.Equal("JoinPanel", Ui("OptionClose"));
		// Each dialog is opened first so that its own Close call is what hides it.
		Ui("ServerOpen");
		Assert.Equal("JoinPanel", Ui("ServerClose"));
		Ui("ChannelOpen");
		Assert.Equal("JoinPanel", Ui("ChannelClose"));
		Ui("NickChangeOpen");
		Assert.Equal("JoinPanel", Ui("allClose"));
		// A remote player is added before the two lists are opened.
		Host.Handle("remote Bob");
		Assert.Equal("JoinPanel List List2", Ui("ListOpen"));
		Assert.Equal("JoinPanel", Ui("ListClose"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TheButtonsAreFreeAtLaunchLockedAfterASceneReloadAndRefillInAbout14Seconds()
	{
		Game.Boot("Tester");
		Assert.Equal("True:1.00 True:1.00 True:1.00", Buttons());

		// onReconnect reloads the scene, and after the reload all three buttons start empty and
		// locked.
		Host.Handle("call UI Root ViewManager.onReconnect");
		Engine.Run(0.1f);
		Assert.Equal("False:0.00 False:0.00 False:0.00", Buttons());
		// The Disabled state is set by hand to check that the end of the refill puts it back to
		// Normal.
		ViewManager.VM.UM.ServerB.GetComponent<UIButton>().state = UIButtonColor.State.Disabled;
		Engine.Run(7f);
		// Seven of the roughly 14 seconds have passed, so BWait shows a fill of 0.50.
		Ui("BWait");
		Assert.Equal("False:0.50 False:0.50 False:0.50", Buttons());
		Engine.Run(7f);
		// At 14 seconds the buttons are still locked; half a second more frees them.
		Assert.False(ViewManager.VM.UM.ServerB.GetComponent<BoxCollider>().enabled);
		Engine.Run(0.5f);
		Assert.Equal("True:1.00 True:1.00 True:1.00", Buttons());
		Assert.Equal(UIButtonColor.State.Normal, ViewManager.VM.UM.ServerB.GetComponent<UIButton>().state);

		// BWait on free buttons starts a new lock from 0.00.
		Ui("BWait");
		Assert.Equal("False:0.00 False:0.00 False:0.00", Buttons());
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void ScreensShowLoginMenuAndGameTheGoldLabelFollowsAndReconnectReloadsTheBootScene()
	{
		// Boot stores 88 plus SecretKey in the prefs, and the label shows 88 even at the login
		// screen.
		Game.Boot(null, 88);
		Assert.Equal("88", ViewManager.VM.GoldText.text);
		Game.Boot("Tester", 88);
		Assert.Equal("Menu InfoPanel", Screens());
		// 88 plus 12 gives 100.
		GameManager.GM.addGold(12);
		Assert.Equal("100", ViewManager.VM.GoldText.text);

		Host.Handle("call GameManager GameManager.JoinGame");
		Assert.Equal("Game Joystick InfoPanel", Screens());
		Assert.True(PhotonNetwork.connected);
		// No heart shows right after joining.
		Assert.Equal("", Shown(GameManager.GM.HM.Hearts));

		// The old ViewManager is kept to prove that the reload made a new one.
		ViewManager old = ViewManager.VM;
		Host.Handle("call UI Root ViewManager.onReconnect");
		Assert.False(PhotonNetwork.connected);
		Engine.Run(0.1f);
		Assert.NotSame(old, ViewManager.VM);
		Assert.Equal(1, Engine.LoadedScene);
		Assert.Equal("Menu InfoPanel", Screens());
		// The gold is read back from the prefs after the reload, so the label still shows 100.
		Assert.Equal("100", ViewManager.VM.GoldText.text);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void TheMenuHidesTheAdViewWithNoAdOpensTheOtherWithOneAndLeavesThemInTheEditor()
	{
		Game.Boot("Tester");
		ViewManager vm = ViewManager.VM;
		Assert.Equal("", Shown(vm.Adview, vm.Adview2));

		// With an ad ready and seed 1, inMenu shows Adview2 only.
		Advertisement.adReady = true;
		Random.InitState(1);
		vm.inMenu();
		Assert.Equal("Adview2", Shown(vm.Adview, vm.Adview2));

		vm.Adview.SetActive(true);
		// On the editor platform inMenu leaves both views as they were, so Adview stays on.
		Application.platform = RuntimePlatform.WindowsEditor;
		vm.inMenu();
		Assert.Equal("Adview Adview2", Shown(vm.Adview, vm.Adview2));
		// The platform and ad flag are static and shared by later tests, so they are put back
		// here.
		Application.platform = RuntimePlatform.Android;
		Advertisement.adReady = false;
	}
}
