// The scenes, which the engine keeps as data: each builder creates the objects that a scene's scripts
// find by name or hold in a public field, with blank art. GUI positions are screen fractions; a button
// is 128 px square and, once its screen's In tween has ended, no two buttons share a point.
using UnityEngine;

public static class Scenes
{
	// Per level: seconds to complete, body kills, head kills, and the dinosaurs in the line of fire,
	// nearest first (B: body at eye height, H: head at eye height).
	static readonly string[] levels = {
		"90 2 0 BBB", "90 1 1 BHB", "100 3 0 BBBB", "100 3 0 BBBB", "110 4 0 BBBBB",
		"110 4 0 BBBBB", "120 5 0 BBBBBB", "120 0 3 HHHH", "120 6 0 BBBBBBB", "150 0 4 HHHHH" };

	public static void Register()
	{
		Host.Register("Splash", Splash);
		Host.Register("MenuPage", Menu);
		// The Loading scene is a single root object whose Loading script gets a blank wheel
		// texture.
		Host.Register("Loading", () => Obj("Loading", 0, 0).AddComponent<Loading>().wheelTexture = new Texture2D());
		Host.Register("LevelComplete", () => Results(false));
		Host.Register("GameWinPage", () => Results(true));
		for (int i = 0; i < levels.Length; i++)
		{
			// The spec is copied into a fresh local on each pass because the lambdas run later:
			// capturing i would leave every one of them reading levels[10], past the end of the
			// array; index 0 becomes Level1.
			string spec = levels[i];
			Host.Register("Level" + (i + 1), () => Level(spec));
		}
	}

	/// <summary>
	/// The position is set after parenting, so x and y are relative to the parent and z is always
	/// 0; a child at y 0.3 under a parent at y -3 sits at world y -2.7, off screen, and comes into
	/// view only when the parent moves.
	/// </summary>
	static GameObject Obj(string name, float x, float y, GameObject parent = null)
	{
		GameObject o = new GameObject(name);
		if (parent != null)
			o.transform.parent = parent.transform;
		o.transform.localPosition = new Vector3(x, y, 0);
		return o;
	}

	static GameObject Gui(string name, float x, float y, GameObject parent = null, float width = 128, float height = 128)
	{
		GameObject o = Obj(name, x, y, parent);
		// The inset is centred on the position: at (0.5, 0.5) on 1280 × 800, a 128 px button
		// covers x 576 to 704 and y 336 to 464.
		o.AddComponent<GUITexture>().pixelInset = new Rect(-width / 2, -height / 2, width, height);
		return o;
	}

	// A screen's box and title start clear: the menu fades them in with their screen.
	static void Box(string name, GameObject parent, float y = 0.5f)
	{
		// Driver's show skips textures whose alpha is 0 when it lists what is on screen.
		Gui(name, 0.5f, y, parent).guiTexture.color.a = 0;
	}

	static void Text(string name, GameObject parent)
	{
		// The GUIText starts with empty text at its parent's position.
		Obj(name, 0, 0, parent).AddComponent<GUIText>();
	}

	static void Set(Component script, string field, object value)
	{
		// The field is looked up by name through reflection: a name that is not a public field
		// makes GetField return null and throws, and a value of the wrong type makes SetValue
		// throw.
		script.GetType().GetField(field).SetValue(script, value);
	}

	// Each spec is "field x y": an empty object the script reads a position from.
	static void Anchors(Component script, GameObject root, params string[] specs)
	{
		foreach (string spec in specs)
		{
			string[] w = spec.Split(' ');
			// "menuBtndown -3 0" creates an empty child of root named menuBtndown at (-3, 0) and
			// stores that GameObject in the script's public field of the same name.
			Set(script, w[0], Obj(w[0], Driver.Number(w[1]), Driver.Number(w[2]), root));
		}
	}

	static void Splash()
	{
		// GameConfigs2015 marks this object DontDestroyOnLoad in its Awake, so it survives later
		// loads; Splash is the only builder that creates it.
		GameObject kept = Obj("GameConfigs", 0, 0);
		kept.AddComponent<TestTimer>();
		kept.AddComponent<gameConfigs>();
		kept.AddComponent<GameConfigs2015>();
		GameObject screen = Gui("SplasScreen", 0, 0);
		screen.AddComponent<SplasLoading>().SplasScreen = screen.guiTexture;
		// The name matches the scene registered as "MenuPage".
		Obj("ImageLoaderIgames", 0, 0).AddComponent<ImageLoaderIgames>().menuLevelName = "MenuPage";
	}

	static void Menu()
	{
		GameObject root = Obj("MenuPage", 0, 0);
		MenuPage page = root.AddComponent<MenuPage>();
		page.cam = Obj("MenuCamera", 0, 0, root).AddComponent<Camera>();
		// Values are screen fractions, so a main anchor lies within 0 to 1 and its partner at 3 or
		// -3 lies three screen sizes away, off screen.
		Anchors(page, root, "menuBtnmain 0.5 0", "menuBtndown -3 0", "menuTopmain 0 0.9", "menuToptop 0 3",
			"settingsbuttonmain 0 0.5", "settingsbuttonright 0 -3", "setSocialBtnMain 0 0.3", "setSocialBtntop 0 3",
			"slvlBtnMain 0 0", "slvlBtntop 0 3", "ugBtnMainPos 0 0", "ugBtnRightPos 0 0", "ugGunBtnMainPos 0 0",
			"ugGunBtnRightPos -0.2 0", "gunMainPos 0 0", "gunRightPos 3 0", "stoBuyBtnMainPos 0 0.4",
			"stoBuyBtnRightPos 0 -3", "LTBtnMainPos 0.5 0", "LTBtnRightPos 3 0", "setingcamposs 0 0", "menucamposs 0 0");
		// These two footer anchors are stored in no field; a script can reach them only by finding
		// them by name.
		Obj("Menufootmainposs", 0, 0.1f, root);
		Obj("Menufootdownposs", 0, -3, root);

		// Chained assignment: the local menu and page.menu are the same object.
		GameObject menu = page.menu = Obj("Menu", 0, 0, root);
		Gui("MenuPlay", -3, 0.6f, menu);
		Gui("MenuSet", -3, 0.4f, menu);
		Gui("MenuUpg", 0.5f, -3, menu);
		page.moreGame1Gui = Gui("MenuMg", 0.3f, -3, menu).guiTexture;
		Gui("MenuAchivments", 0.3f, 3, menu);
		Gui("MenuLeaderBoard", 0.7f, 3, menu);

		GameObject settings = page.settings = Obj("Settings", 0, 0, root);
		foreach (string box in new[] { "Setbox", "SetLogobox", "SetTitle" })
			Box(box, settings);
		page.moreGame2Gui = Gui("SetMoreGames", 0.5f, -3, settings).guiTexture;
		Gui("SetHome", 0.1f, 3, settings);
		// mute checks its own screen rect on each click, so it must sit on the button's own
		// object.
		Gui("SetSoundOn", 0.4f, 3, settings).AddComponent<mute>();
		Gui("SetFB", 0.6f, 3, settings);

		Box("Slvlbox", root);
		Box("SlvlTitle", root);
		GameObject levelButtons = Obj("Levels", 0, 3, root);
		// Column i % 5 and row i / 5: level1 at (0.2, 0.6), level5 at (0.6, 0.6), level6 at (0.2,
		// 0.4); under Levels at y 3, level1's world y is 3.6.
		for (int i = 0; i < 10; i++)
			Gui("level" + (i + 1), 0.2f + 0.1f * (i % 5), 0.6f - 0.2f * (i / 5), levelButtons);
		page.moreGame3Gui = Gui("SlvlMoreGames", 0.8f, 0.2f, levelButtons).guiTexture;
		Gui("SlvlHome", 0.1f, 3, root);

		// The gun strip: gun i sits one screen width after gun i - 1, and GunBtn i slides it into view.
		foreach (string box in new[] { "UGBox", "UGScore", "UGTitle" })
			Box(box, root);
		Text("MoneyTxt", Obj("MoneyObj", -3, 0.95f, root));
		GameObject gunButtons = Obj("GunBtns", 0, -3, root), guns = Obj("UGGuns", 3, 0, root);
		for (int i = 1; i <= 5; i++)
		{
			Gui("GunBtn" + i, 0.15f + 0.1f * i, -0.3f, gunButtons);
			// Gun i sits at local x i - 0.55, so with the strip at x 1 - i the centre of gun i is
			// at 0.45; Gun1 shows with the strip at 0.
			Gui("Gun" + i, i - 0.55f, 0.65f, guns);
			// Gun1 gets no lock, cost or buy button; the others get a lock over the gun, a cost
			// above it at 0.8 and a buy button 0.17 to its right, lower at 0.45.
			if (i == 1)
				continue;
			Gui("Gun" + i + "Lock", i - 0.55f, 0.65f, guns);
			Gui("Gun" + i + "Cost", i - 0.55f, 0.8f, guns);
			Gui("Gun" + i + "BuyBtn", i - 0.38f, 0.45f, guns);
		}
		Gui("UGPrew", 0.1f, -3, root);
		Gui("UGNext", 0.8f, -3, root);
		Gui("UGHome", 0.1f, 3, root);
		// The cash buttons follow their parent at x -3, so UGMoreGames starts at world x -3.2.
		GameObject cash = Obj("UGCashBtns", -3, 0, root);
		Gui("UGFreeCash", 0.2f, 0.85f, cash);
		page.moreGame4Gui = Gui("UGMoreGames", -0.2f, 0.85f, cash).guiTexture;

		foreach (string box in new[] { "FCbox", "FCLike", "FCShare", "FCDownload", "LTbox" })
			Box(box, root);
		GameObject shareButtons = Obj("FCShareBtns", 0, -3, root);
		Gui("FCLikeBtn", 0.3f, 0, shareButtons);
		Gui("FCShareBtn", 0.5f, 0, shareButtons);
		Gui("FCDownloadBtn", 0.7f, 0, shareButtons);
		Gui("FCBackBtn", 0.1f, 0.5f, shareButtons);

		// All ten LTbox boxes share one centre at (0.5, 0.6) and start clear.
		for (int i = 1; i <= 10; i++)
			Box("LTbox" + i, root, 0.6f);
		Gui("LTPlay", 3, 0.2f, root);

		// JStore and its three buttons are roots outside MenuPage; at x 0.95 each button's centre
		// is 1216 px, on screen from the start.
		JStore store = Obj("JStore", 0, 0).AddComponent<JStore>();
		store.btn1 = Gui("btn1", 0.95f, 0.3f).guiTexture;
		store.btn2 = Gui("btn2", 0.95f, 0.5f).guiTexture;
		store.btn3 = Gui("btn3", 0.95f, 0.7f).guiTexture;
	}

	// LevelComplete and GameWinPage share one layout.
	static void Results(bool win)
	{
		GameObject root = Obj(win ? "GameWin" : "LevelComplete", 0, 0);
		// The cast gives both branches of the conditional one type, Component.
		Component page = win ? (Component)root.AddComponent<GameWin>() : root.AddComponent<LevelComplete>();
		GameObject menu = Obj("LCMenu", 0, 0, root);
		// Set goes through reflection because page is only known as a Component, so GameWin and
		// LevelComplete must each have public fields named menu and cam.
		Set(page, "menu", menu);
		Set(page, "cam", Obj("LCCamera", 0, 0, root).AddComponent<Camera>());
		Anchors(page, root, "menuBtnmain 0.5 0", "menuBtndown -3 0", "menuTopmain 0 0.9", "menuToptop 0 3");
		// Only the win page gets the extra FB anchors.
		if (win)
			Anchors(page, root, "menuFBmain 0 0", "menuFBdown 0 0");
		Obj("Menufootmainposs", 0, 0.1f, root);
		Obj("Menufootdownposs", 0, -3, root);
		Gui("LCtxt", 0.5f, 0.9f, menu);
		Gui("LCScoretxt", 0.5f, 0.8f, menu);
		GameObject score = Gui("LCScore", -3, 0.7f, menu);
		foreach (string text in new[] { "LevelScoretxt", "HeadScoretxt", "TimeBonusScoretxt", "TotalScoretxt" })
			Text(text, score);
		Text("LCMoneyTxt", Gui("LCTotalScore", -3, 0.6f, menu));
		foreach (string spec in new[] { "moregameGui LCMoregames 0.5 -3", "playGui LCPlay -3 0.45", "fbsharGUi LCShare -3 0.25",
			"achGui LCAchivments 0.3 3", "leadBoard LCLeaderBoard 0.7 3", "homeGui LCHome 0.1 3" })
		{
			// Each spec is "field name x y": the script field, the object name and the position
			// within LCMenu.
			string[] w = spec.Split(' ');
			GameObject button = Gui(w[1], Driver.Number(w[2]), Driver.Number(w[3]), menu);
			// GameWinPage gets the same buttons, but none is stored in a field of its script.
			if (!win)
				Set(page, w[0], button.guiTexture);
		}
	}

	// The player stands at eye height 2 looking along z; the dinosaurs stand 10 apart in front of it.
	static void Level(string spec)
	{
		// For "90 1 1 BHB": 90 seconds, 1 body kill, 1 head kill, and three dinosaurs.
		string[] w = spec.Split(' ');
		GameObject player = Obj("Player", 0, 2);
		player.AddComponent<FPSInputController>().time_to_complete = int.Parse(w[0]);
		player.AddComponent<Camera>();
		GunHanddle gun = player.AddComponent<GunHanddle>();
		GameObject gunView = Obj("GunView", 0, 0);
		// Five models under a separate GunView root; GunHanddle's Start activates only the one at
		// index MenuPage.Guncount.
		gun.guns = new GameObject[5];
		for (int i = 0; i < gun.guns.Length; i++)
			gun.guns[i] = Obj("GunModel" + (i + 1), 0, 0, gunView);

		Text("Timertxt", Obj("Timer", 0.45f, 0.95f));
		Gui("HealthBar", 0.15f, 0.92f, null, 256, 32);
		Gui("healthsymbol", 0.12f, 0.92f, null, 32, 32);
		Gui("timerpatch", 0.4f, 0.92f, null, 256, 64);
		Gui("Targetpatch", 0.8f, 0.92f, null, 256, 64);
		GameObject controls = Obj("MobileControlls", 0, 0);
		Gui("ShootingBtn", 0.78f, 0.27f, controls);
		Gui("ZommingBtn", 0.78f, 0.5f, controls);
		Gui("BulletReloadBtn", 0.65f, 0.27f, controls);
		Gui("PuaseButton", 0.02f, 0.75f, controls);
		GameObject pause = Obj("PausePage", 0, 0);
		Gui("Pause_BG", 0.3f, 0.3f, pause);
		Gui("Blackpatch", 0, 0, pause);
		Gui("CloseBtn", 0.6f, 0.6f, pause);
		Gui("Reset", 0.3f, 0.15f, pause);
		Gui("Home_BT", 0.45f, 0.15f, pause);
		Gui("More_BT", 0.6f, 0.15f, pause);
		GameObject fail = Obj("LevelFail", 0, 0);
		foreach (string name in new[] { "LevelFailBg", "home", "tryagain", "moregames", "Timeup" })
			Gui(name, 3, 0.4f, fail);
		Gui("FailBlackscreen", 0, 0, fail);
		GameObject attack = Obj("DinoAttack", 0, 0);
		attack.AddComponent<DinoAttack>();
		Gui("Blood1", 0.5f, 0.5f, attack);

		DinoTarget target = Obj("DinoTarget", 0, 0).AddComponent<DinoTarget>();
		target.BodyHitDie = int.Parse(w[1]);
		target.HeadHitDie = int.Parse(w[2]);
		// Driver's reach finds this object by the name "Target" and sends its scripts
		// OnTriggerEnter.
		GameObject goal = Obj("Target", 0, 0);
		goal.AddComponent<AudioSource>();
		goal.AddComponent<LevelFail>().levelfailsound = new AudioClip { name = "levelfail" };

		GameObject ground = Obj("Terrain", 0, 0);
		TerrainData data = new TerrainData(16, 4, 16);
		// Length of a 2-D array counts every cell: 16 × 16 = 256, and i = 17 fills row 1, column
		// 1, so all four layers are set to 1 throughout.
		foreach (int[,] layer in data.detailLayers)
			for (int i = 0; i < layer.Length; i++)
				layer[i / data.detailWidth, i % data.detailWidth] = 1;
		ground.AddComponent<Terrain>().terrainData = data;
		changetexture paint = ground.AddComponent<changetexture>();
		paint.terrain = ground.GetComponent<Terrain>();
		paint.terraindata = data;
		// Show prints the texture names of the terrain's splat layers, so these names are what it
		// prints for any layer built from these textures.
		paint.TerrainTextures = new Texture2D[] { new Texture2D { name = "grass" }, new Texture2D { name = "sand" } };

		// Dino1 stands at z 10 and Dino2 at z 20, nearest first along the player's view.
		for (int i = 0; i < w[3].Length; i++)
		{
			bool headshot = w[3][i] == 'H';
			GameObject dino = Obj("Dino" + (i + 1), 0, 0);
			dino.transform.localPosition = new Vector3(0, 0, 10 * (i + 1));
			dino.tag = "Enemy";
			// Its own collider, at its feet below the line of fire, is what reaches the Target.
			dino.AddComponent<Collider>().size = new Vector3(1, 0.2f, 1);
			// The ray leaves at y 2 along z. For B, the body box at height 2 spans y 1.25 to 2.75
			// and is hit, while the head at 4 (3.5 to 4.5) is missed. For H, the body at 0.5 spans
			// -0.25 to 1.25 and the head at 2 spans 1.5 to 2.5, so only the head is hit. The
			// raycast keeps the nearest box, so a shot meets Dino1 first; Hit_Body destroys that
			// dinosaur, and the next shot reaches Dino2.
			Part(dino, "Body", headshot ? 0.5f : 2, 1.5f, false);
			Part(dino, "Head", headshot ? 2 : 4, 1, true);
		}
	}

	static void Part(GameObject dino, string name, float height, float size, bool head)
	{
		// A part sits straight above its dinosaur, at its own height.
		GameObject part = Obj(name, 0, height, dino);
		part.AddComponent<Collider>().size = new Vector3(size, size, size);
		part.AddComponent<Hit_Body>().isHead = head;
	}
}
