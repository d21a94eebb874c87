// The host's part of the engine: the scenes and prefabs that the scripts look up, built as plain
// objects with just their components, children and tags. Art is a blank placeholder.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// The layer number that Register files under "Land"; Map puts each floor on it.
	/// </summary>
	public const int Land = 9;

	/// <summary>
	/// Each entry is a factory, so nothing here is built until the engine loads that scene or a
	/// script asks for that prefab path.
	/// </summary>
	public static void Register()
	{
		Engine.Layers["Land"] = Land;
		// Scene 0 holds only FScene; Host.Boot loads it first.
		Engine.Scenes[0] = () => Obj("FScene").AddComponent<FScene>();
		Engine.Scenes[1] = Game;
		Engine.Prefabs["Player"] = Player;
		// One skin prefab for each index from 0 to SkinCount-1, the range GameManager.SpawnPlayer
		// draws a tagger's skin from.
		for (int n = 0; n < StaticManager.SkinCount; n++)
		{
			// A copy made in each pass, because the lambda would otherwise capture the shared loop
			// variable and every factory would build Skin(SkinCount).
			int skin = n;
			Engine.Prefabs["Player/Skin/Skin " + n] = () => Skin(skin);
		}
		// Items start at 1 because SpawnPlayer draws a hider's item with Random.Range(1,
		// getItemCount(type)). A map whose count is 4 gets the paths Player/Item/t/Item 1 through
		// Item 3, and item 0 has no prefab.
		for (int t = 0; t < StaticManager.MapCount; t++)
			for (int n = 1; n < StaticManager.getItemCount(t); n++)
			{
				// Declared inside the loop body, so each closure keeps its own name.
				string name = "Item " + n;
				Engine.Prefabs["Player/Item/" + t + "/" + name] = () => Item(name);
			}
		Engine.Prefabs["Object/Boom"] = () =>
		{
			GameObject g = Obj("Boom");
			g.AddComponent<Rigidbody>();
			g.AddComponent<BoxCollider>().size = new Vector3(0.3f, 0.3f, 0.3f);
			g.AddComponent<Object_Boom>();
			return g;
		};
		// A trigger box of 8 by 8 by 8 units around the blast point.
		Engine.Prefabs["Object/Explosion"] = () =>
		{
			GameObject g = Obj("Explosion");
			BoxCollider b = g.AddComponent<BoxCollider>();
			b.isTrigger = true;
			b.size = new Vector3(8, 8, 8);
			g.AddComponent<Explosion>();
			return g;
		};
		// Art gives the arrow a MeshRenderer and no parent. GameManager instantiates it under the
		// local tagger once 45 seconds are left.
		Engine.Prefabs["Object/Arrow"] = () => Art("Arrow", null).gameObject.AddComponent<Object_Arrow>().gameObject;
		Engine.Prefabs["Effect/Punch"] = () => Obj("Punch").AddComponent<Hit>().gameObject;
		Engine.Prefabs["Effect/Found"] = () => Obj("Found").AddComponent<Hit>().gameObject;
		// GameManager.Burst instantiates these and calls Setting on Goldeff or Expeff, so each
		// prefab must carry that script.
		Engine.Prefabs["Effect/Gold"] = () => Burst("Gold").AddComponent<Goldeff>().gameObject;
		Engine.Prefabs["Effect/Exp"] = () => Burst("Exp").AddComponent<Expeff>().gameObject;
		// Both are made with PhotonNetwork.Instantiate and read their instantiationData, so each
		// needs a PhotonView.
		Engine.Prefabs["JoinPlayer"] = () => View("JoinPlayer").AddComponent<JoinPlayer>().gameObject;
		Engine.Prefabs["Map"] = () => View("Map").AddComponent<MapElement>().gameObject;
		// The phase markers are bare PhotonViews; GameManager keeps a phase's end time in
		// instantiationData[0].
		foreach (string phase in new[] { "GameWait", "GameReady", "GameStart" })
		{
			string name = phase;
			Engine.Prefabs[name] = () => View(name);
		}
	}

	/// <summary>
	/// The parent must be a GameObject or a Component, because any other Object fails the cast.
	/// SetParent with false keeps the local position, so a child sits at its parent's origin until
	/// it is moved. Passing active false leaves the object inactive from the start.
	/// </summary>
	static GameObject Obj(string name, Object parent = null, bool active = true)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.SetParent(parent is GameObject ? ((GameObject)parent).transform : ((Component)parent).transform, false);
		g.SetActive(active);
		return g;
	}
	static Transform Art(string name, GameObject parent) { GameObject g = Obj(name, parent); g.AddComponent<MeshRenderer>(); return g.transform; }
	static GameObject View(string name) { GameObject g = Obj(name); g.AddComponent<PhotonView>(); return g; }
	static GameObject Burst(string name) { GameObject g = Obj(name); g.AddComponent<ParticleSystem>(); g.AddComponent<Hit>(); return g; }
	static UILabel Label(string name, GameObject parent, bool active = true) { return Obj(name, parent, active).AddComponent<UILabel>(); }
	static BoxCollider Box(GameObject g, Vector3 center, Vector3 size) { BoxCollider b = g.AddComponent<BoxCollider>(); b.center = center; b.size = size; return b; }
	static GameObject Button(string name, GameObject parent)
	{
		GameObject g = Obj(name, parent);
		g.AddComponent<BoxCollider>();
		g.AddComponent<UITexture>();
		g.AddComponent<UIButton>();
		return g;
	}
	static UI_AlertText Alert(string name, GameObject parent)
	{
		UILabel l = Label(name, parent);
		return l.gameObject.AddComponent<UI_AlertText>();
	}

	/// <summary>Scene 1: the game, its managers, its maps and its NGUI screens.</summary>
	static void Game()
	{
		GameObject gm = Obj("GameManager");
		GameManager GM = gm.AddComponent<GameManager>();
		GM.Hider = Obj("Hider", gm).transform;
		GM.Seeker = Obj("Seeker", gm).transform;
		GM.ItemManager = Obj("ItemManager", gm).transform;
		GM.playerList = Obj("PlayerList", gm).transform;
		// The avatars are only named placeholders that GameManager holds.
		GM.avatar = new Avatar { name = "Human" };
		GM.avatar2 = new Avatar { name = "Small" };
		GM.shader = Shader.Find("Outline");
		Obj("LangManager").AddComponent<LangManager>();

		GameObject sound = Obj("SoundManager");
		SoundManager SM = sound.AddComponent<SoundManager>();
		SM.CountSound = sound.AddComponent<AudioSource>();
		SM.Alret = sound.AddComponent<AudioSource>();
		SM.Info = sound.AddComponent<AudioSource>();
		SM.Music = sound.AddComponent<AudioSource>();
		SM.Music.loop = true;
		SM.Music.Play();

		EffManager EM = Obj("EffManager").AddComponent<EffManager>();
		// The order gives the effect types: 0 is Punch and 1 is Found, the types EffLoad is called
		// with.
		EM.Eff = new GameObject[] { (GameObject)Resources.Load("Effect/Punch"), (GameObject)Resources.Load("Effect/Found") };

		GameObject cam = Obj("Main Camera");
		// The tag lets Camera.main find this camera, which Host.Show uses to place name tags on
		// screen.
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		GM.fcamera = cam.AddComponent<FollowCamera>();
		GM.fcamera.AL = Obj("AL").transform;
		// With no Target, FollowCamera copies AL. From (0,20,-20), pitched 45 degrees down, the
		// camera looks straight at the map centre (0,0,0).
		GM.fcamera.AL.position = new Vector3(0, 20, -20);
		GM.fcamera.AL.rotation = Quaternion.Euler(45, 0, 0);

		GameObject mm = Obj("MapManager");
		GM.MM = mm.AddComponent<MapManager>();
		GM.MM.Temp = Obj("Temp", mm).transform;
		// Maps are indexed by type, as MapManager.Recive and getObject expect.
		GM.MM.Maps = new Relocate[StaticManager.MapCount];
		for (int i = 0; i < StaticManager.MapCount; i++) GM.MM.Maps[i] = Map(i, mm);

		GameObject root = Obj("UI Root");
		ViewManager VM = root.AddComponent<ViewManager>();
		VM.Alert = Alert("Alert", root);
		VM.Alert.AlretSound = true;
		VM.Info = Alert("Info", root);
		VM.Info.InfoSound = true;
		VM.Info2 = Alert("Info2", root);
		VM.Count = Label("Count", root).gameObject.AddComponent<UI_CountText>();
		VM.GoldText = Label("Gold", root);
		VM.AlretPanel = Obj("AlretPanel", root);

		VM.Login = Obj("Login", root);
		// NickButton.Nick is the panel the input sits on; the menu's NickChange panel below is
		// wired the same way.
		Obj("NickInput", VM.Login).AddComponent<NickButton>().Nick = VM.Login;

		VM.Menu = Obj("Menu", root);
		UIManager UM = root.AddComponent<UIManager>();
		VM.UM = UM;
		UM.Option = Obj("Option", VM.Menu);
		UISlider s = Obj("Sound", UM.Option).AddComponent<UISlider>();
		s.gameObject.AddComponent<SoundOpen>();
		s = Obj("Music", UM.Option).AddComponent<UISlider>();
		s.gameObject.AddComponent<MusicOption>();
		Secret secret = Obj("Secret", UM.Option).AddComponent<Secret>();
		secret.t = Label("SecretInfo", UM.Option, false).gameObject;
		// NGUI's toggle calls its handler once as it starts, with its starting value (off).
		secret.OnChange(false);
		Label("Review", UM.Option).gameObject.AddComponent<IphoneDis>();
		UM.Server = Obj("Server", VM.Menu);
		UM.Channel = Obj("Channel", VM.Menu);
		UM.NickChange = Obj("NickChange", VM.Menu);
		Obj("NickInput", UM.NickChange).AddComponent<NickButton>().Nick = UM.NickChange;
		UM.ServerB = Button("ServerB", VM.Menu);
		UM.ChannelB = Button("ChannelB", VM.Menu);
		UM.OptionB = Button("OptionB", VM.Menu);
		UM.TaggerPanel = Obj("TaggerPanel", VM.Menu);
		UM.ObjectPanel = Obj("ObjectPanel", VM.Menu);
		UM.ShopPanel = Obj("ShopPanel", VM.Menu);
		UM.JoinPanel = Obj("JoinPanel", VM.Menu);
		Button("JoinButton", UM.JoinPanel);
		MainJoinpanel mj = UM.JoinPanel.AddComponent<MainJoinpanel>();
		// The roster starts inactive, and MainJoinpanel reaches it through go.
		mj.go = Obj("Roster", UM.JoinPanel, false);
		mj.ul = mj.go.AddComponent<UILabel>();
		GameObject level = Obj("Level", VM.Menu);
		GM.UL = level.AddComponent<UI_Level>();
		GM.UL.US = Obj("Bar", level).AddComponent<UISlider>();
		GM.UL.UL = Label("Text", level);
		UILabel nick = Label("NickColor", VM.Menu);
		nick.gameObject.AddComponent<UIButton>();
		nick.gameObject.AddComponent<Multifalse>();
		nick.gameObject.AddComponent<NickLoad>().PS = Obj("Sparkle", nick).AddComponent<ParticleSystem>();

		VM.Joystick = Obj("Joystick", root);
		GM.JC = VM.Joystick.AddComponent<JoystickController>();
		GM.JC.TaggerButton = Button("TaggerButton", VM.Joystick);
		GM.JC.HiderButton = Button("HiderButton", VM.Joystick);
		GM.JC.BoomButton1 = Button("BoomButton1", VM.Joystick);
		GM.JC.BoomButton2 = Button("BoomButton2", VM.Joystick);

		VM.Game = Obj("Game", root);
		GameObject hearts = Obj("Hearts", VM.Game);
		GM.HM = hearts.AddComponent<HPManager>();
		// HPManager.show activates Hearts[i] only when i is below hp, so setHP(7) still shows
		// these five.
		GM.HM.Hearts = new GameObject[5];
		for (int i = 0; i < 5; i++) GM.HM.Hearts[i] = Obj("Heart " + i, hearts);

		VM.InfoPanel = Obj("InfoPanel", root);
		UM.List = Label("List", VM.InfoPanel, false).gameObject;
		UM.List.AddComponent<UI_UserList>();
		UM.List2 = Obj("List2", VM.InfoPanel, false);
		// ListUserBlock reads its popup list from the same object.
		UM.List2.AddComponent<ListUserBlock>().UP = UM.List2.AddComponent<UIPopupList>();
		GameObject chat = Obj("Chat", VM.InfoPanel);
		// Host.Show prints these lines only while Chat is active.
		GM.UTL = chat.AddComponent<UITextList>();
		GameObject chatButton = Button("ChatButton", VM.InfoPanel);
		ChatClose cc = Button("ChatClose", VM.InfoPanel).AddComponent<ChatClose>();
		cc.Chat = chat;
		cc.ChatButton = chatButton;
		cc.UT = cc.GetComponent<UITexture>();
		cc.UT1 = new Texture { name = "Open" };
		cc.UT2 = new Texture { name = "Closed" };

		VM.Adview = Obj("Adview", root);
		VM.Adview2 = Obj("Adview2", root, false);
		// Loading starts inactive; Host.Show lists a screen only when it is active in the
		// hierarchy.
		VM.Loading = Obj("Loading", root, false);
		VM.Reconnect = Button("Reconnect", root);
	}

	/// <summary>
	/// One map: a floor on the "Land" layer, walls, its items (the hiding places: the inactive ones
	/// are open to hide in), the rest, hiding points, the start and open spots. Map 4 lies at -5.
	/// </summary>
	static Relocate Map(int type, GameObject parent)
	{
		// Map 4 is lowered to y -5; Pos below adds the same offset because it is a plain world
		// position.
		float y = type == 4 ? -5 : 0;
		// Each map starts inactive until MapManager.Recive shows the chosen type.
		GameObject m = Obj("Map " + type, parent, false);
		m.transform.position = new Vector3(0, y, 0);
		Relocate r = m.AddComponent<Relocate>();
		GameObject floor = Obj("Floor", m);
		floor.layer = Land;
		// The floor box runs from -15 to 15 in x and z, with its top at the map's own height.
		Box(floor, new Vector3(0, -0.5f, 0), new Vector3(30, 1, 30));
		for (int i = 0; i < 4; i++)
		{
			GameObject wall = Obj("Wall " + i, m);
			// Walls 0 and 1 stand at x -15 and 15, and walls 2 and 3 at z -15 and 15. The size
			// below makes the first pair long in z and the second long in x.
			wall.transform.localPosition = new Vector3(i == 0 ? -15 : i == 1 ? 15 : 0, 0, i == 2 ? -15 : i == 3 ? 15 : 0);
			Box(wall, new Vector3(0, 5, 0), i < 2 ? new Vector3(1, 10, 30) : new Vector3(30, 10, 1));
		}
		r.DynamicItem = Obj("Items", m);
		r.DynamicItem.AddComponent<TransDynamicDelete>();
		for (int i = 0; i < 8; i++)
		{
			Transform item = Art("Item " + i, r.DynamicItem);
			// Four to a row, 4 units apart. For example, item 5 has i%4 = 1, so it lands at x -2
			// in the z 6 row.
			item.localPosition = new Vector3(-6 + 4 * (i % 4), 0, i < 4 ? 0 : 6);
			Box(item.gameObject, new Vector3(0, 0.5f, 0), Vector3.one);
			// Items 0 to 4 start active and items 5 to 7 start inactive.
			item.gameObject.SetActive(i < 5);
		}
		r.DynamicETC = Obj("Etc", m);
		r.DynamicETC.AddComponent<TransDynamic>();
		for (int i = 0; i < 3; i++) Art("Etc " + i, r.DynamicETC).localPosition = new Vector3(-10 + 10 * i, 0, 12);
		r.HidePoint = Obj("HidePoint", m);
		for (int i = 0; i < 3; i++)
		{
			Transform p = Obj("Point " + i, r.HidePoint).transform;
			p.localPosition = new Vector3(-10 + 10 * i, 0.5f, 9);
			p.localRotation = Quaternion.Euler(0, 180, 0);
		}
		r.Pos = new Vector3(0, y + 0.5f, -10);
		r.ItemPos = Obj("ItemPos", m).transform;
		// The spots sit at x -12, -4, 4 and 12. MapManager.Start copies their world positions, so
		// a map's height carries into them.
		for (int i = 0; i < 4; i++) Obj("Spot " + i, r.ItemPos.gameObject).transform.localPosition = new Vector3(-12 + 8 * i, 0.5f, -5);
		return r;
	}

	/// <summary>
	/// A player: its body box (on for the local tagger only), ViewPoint (child 0), name tag
	/// (child 1); the skin or item that Player_Controller adds becomes child 2.
	/// </summary>
	static GameObject Player()
	{
		GameObject p = Obj("Player");
		p.tag = "Player";
		Player_Controller pc = p.AddComponent<Player_Controller>();
		pc.rb = p.AddComponent<Rigidbody>();
		pc.ani = p.AddComponent<Animator>();
		pc.pv = p.AddComponent<PhotonView>();
		pc.ASWalk = p.AddComponent<AudioSource>();
		p.AddComponent<NavMeshAgent>();
		// The body box starts disabled.
		Box(p, new Vector3(0, 1, 0), new Vector3(0.8f, 2, 0.8f)).enabled = false;
		// The creation order sets the child indices: ViewPoint is child 0 and Name is child 1.
		// Adding a child before them would shift both.
		pc.ViewPoint = Obj("ViewPoint", p).transform;
		pc.ViewPoint.localPosition = new Vector3(0, 1.6f, 0);
		GameObject tag = Obj("Name", p);
		tag.transform.localPosition = new Vector3(0, 2.5f, 0);
		tag.AddComponent<NameViewCamera>();
		// Host.Show prints only the text mesh equal to pc.TM, so the Shadow and Level meshes under
		// it are never listed.
		pc.TM = tag.AddComponent<TextMesh>();
		pc.TM2 = Obj("Shadow", tag).AddComponent<TextMesh>();
		pc.LM = Obj("Level", tag).AddComponent<TextMesh>();
		return p;
	}

	/// <summary>A tagger's skin: its body capsule (child 0) with the bones down to the head.</summary>
	static GameObject Skin(int n)
	{
		GameObject s = Obj("Skin " + n);
		s.AddComponent<HeadFind>();
		// Body must be the first child, and it carries the Player tag and the capsule.
		GameObject bone = Obj("Body", s);
		bone.tag = "Player";
		CapsuleCollider c = bone.AddComponent<CapsuleCollider>();
		c.center = new Vector3(0, 0.9f, 0);
		c.height = 1.8f;
		c.radius = 0.4f;
		// Each bone is made under the previous one, giving the chain Body/Hips/Spine/Neck/Head.
		foreach (string b in new[] { "Hips", "Spine", "Neck", "Head" }) bone = Obj(b, bone);
		return s;
	}

	static GameObject Item(string name)
	{
		// The item is built with no parent, at the root of the scene, then tagged Player with a
		// unit box resting on its origin.
		GameObject i = Art(name, null).gameObject;
		i.tag = "Player";
		Box(i, new Vector3(0, 0.5f, 0), Vector3.one);
		return i;
	}
}
