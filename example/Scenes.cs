/*
 * Builds each scene of the main path in code when the host loads it: Register maps scene names to
 * builders, and Host calls the matching builder after clearing the old scene. The small helpers
 * make named objects with the components that the game's scripts and the example look up by name.
 * Each builder fills its scene script's public fields as the inspector would, and Level1 to
 * Level24 share one builder.
 */
using UnityEngine;

/// <summary>
/// The host's part of a scene: builds, in code, the named objects that the main path's scenes hold,
/// as blank placeholders (name, position, collider) with the game's scripts wired as the inspector
/// would. The engine stand-in calls these builders when a scene loads.
/// </summary>
public static class Scenes {
	public static void Register() {
		Host.scenes["SceneSplash"] = Splash;
		Host.scenes["MainMenuScene"] = MainMenu;
		Host.scenes["Map"] = Map;
		Host.scenes["SceneLoading"] = Loading;
		// Entries run from Level1 to Level24; a scene name without an entry loads as an empty
		// scene, since EndFrame then finds no builder to call.
		for (int i = 1; i <= 24; i++) Host.scenes["Level" + i] = Level;
	}

	public static GameObject Obj(string name, float x, float y, Transform parent = null) {
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		// Roots sit at z 0 and children one unit lower in local z, so through Transform.position a
		// child of a root at z 0 ends at world z -1.
		go.transform.localPosition = new Vector3(x, y, parent == null ? 0 : -1);
		return go;
	}

	/// <summary>A sprite placeholder: renderer, sprite and, when tappable, a box collider.</summary>
	public static Uni2DSprite Sprite(string name, float x, float y, Transform parent = null, bool tappable = true) {
		GameObject go = Obj(name, x, y, parent);
		go.AddComponent<Renderer>();
		// Only tappable sprites get a collider, 1.8 by 1.5 before the object's scale, so taps pass
		// through the rest; Floor, scaled 30 wide, spans 54 units.
		if (tappable) go.AddComponent<Collider>().size = new Vector3(1.8f, 1.5f, 1);
		return go.AddComponent<Uni2DSprite>();
	}

	public static OTTextSprite Text(string name, float x, float y, Transform parent = null) {
		return Obj(name, x, y, parent).AddComponent<OTTextSprite>();
	}

	public static AudioSource Audio(string name) {
		// Each call makes a new object named after its clip, so that name is what PlayClipAtPoint
		// records in Host.sounds and what GameObject.Find looks up.
		AudioSource source = new GameObject(name).AddComponent<AudioSource>();
		source.clip = new AudioClip { name = name };
		return source;
	}

	public static AnimationClip Clip(string name, float length) {
		return new AnimationClip { name = name, length = length };
	}

	public static Animation Animated(Component part) {
		return part.gameObject.AddComponent<Animation>();
	}

	/// <summary>The camera the scene's own script sits on.</summary>
	public static T Camera<T>() where T : MonoBehaviour, new() {
		GameObject go = Obj("Main Camera", 0, 0);
		// The tag lets Camera.main, and so Host.ScreenPoint, find it; at size 8 on the 1280x800
		// screen of Host.Reset it sees x from -12.8 to 12.8 and y from -8 to 8.
		go.tag = "MainCamera";
		go.transform.position = new Vector3(0, 0, -10);
		go.AddComponent<Camera>().orthographicSize = 8;
		return go.AddComponent<T>();
	}

	/// <summary>A button sprite with its script; every button script holds its click as clipButton.</summary>
	public static T Button<T>(string name, float x, float y, Transform parent = null) where T : MonoBehaviour, new() {
		T script = Sprite(name, x, y, parent).gameObject.AddComponent<T>();
		// GetField finds only a public field of that name; a script without one gets no sound, and
		// each button gets its own ClipButton object.
		script.GetType().GetField("clipButton")?.SetValue(script, Audio("ClipButton"));
		return script;
	}

	static void Splash() {
		ScriptSpalsh splash = Camera<ScriptSpalsh>();
		splash.gits = Sprite("gits", 0, 0, null, false);
		splash.animGits = Clip("animGits", 3);
		splash.animWi = Clip("animWi", 3);
		Text("TextLoading", 0, -6);
	}

	static void MainMenu() {
		SceneMainMenu menu = Camera<SceneMainMenu>();
		menu.btnPlay = Sprite("btnPlay", 0, 3);
		menu.btnTimeChallange = Sprite("btnTimeChallange", 0, 1);
		menu.btnHelp = Sprite("btnHelp", 0, -1);
		menu.btnCredit = Sprite("btnCredit", 0, -3);
		menu.btnExit = Sprite("btnExit", -10, -5.5f);
		menu.btnMoreGames = Sprite("btnMoreGames", 6, -5.5f);
		menu.btnSound = Sprite("btnSound", 10.5f, -5.5f);
		menu.btnSound.gameObject.AddComponent<EventBtnSound>();
		menu.clipBGMain = Audio("ClipBGMain");
		menu.clipButton = Audio("ClipButton");
	}

	/// <summary>Each level: a root at its grid place with the clear mark, the level button and the three stars.</summary>
	static void Map() {
		MapLevel map = Camera<MapLevel>();
		map.levelClear = new GameObject[24];
		map.levelUnclear = new GameObject[0];
		map.levels = new GameObject[24];
		for (int i = 0; i < 24; i++) {
			// The grid is six columns 4 units apart and four rows 3.5 apart: level 8 (i = 7) is in
			// column 1, row 1, so its root sits at (-6, 1.5).
			Transform root = Obj("LevelClear" + (i + 1), -10 + 4 * (i % 6), 5 - 3.5f * (i / 6)).transform;
			Sprite("Clear" + (i + 1), 0, 0, root, false);
			// Only the button is tappable; the example reads its collider's enabled flag as the
			// level's lock.
			map.levels[i] = Sprite("btnLevel" + (i + 1), 0, 0, root).gameObject;
			Transform stars = Obj("Stars" + (i + 1), 0, -1, root).transform;
			// The three stars sit at x -1, 0 and 1 under Stars, whose renderers the example
			// counts.
			for (int s = 0; s < 3; s++) Sprite("Star" + (i + 1) + "_" + (s + 1), s - 1, 0, stars, false);
			map.levelClear[i] = root.gameObject;
		}
		map.clipBGMain = Audio("ClipBGMainMap");
		map.clipButton = Audio("ClipButton");
	}

	static void Loading() {
		ScriptLoading loading = Camera<ScriptLoading>();
		loading.titik1 = Sprite("titik1", 2, -4, null, false);
		loading.titik2 = Sprite("titik2", 3, -4, null, false);
		loading.titik3 = Sprite("titik3", 4, -4, null, false);
		Uni2DSprite[] tips = new Uni2DSprite[7];
		// The tips are built in order, so tips[0] is msgInfo1 and tips[6] is msgInfo7.
		for (int i = 0; i < 7; i++) tips[i] = Sprite("msgInfo" + (i + 1), 0, 0, null, false);
		loading.msgInfo1 = tips[0];
		loading.msgInfo2 = tips[1];
		loading.msgInfo3 = tips[2];
		loading.msgInfo4 = tips[3];
		loading.msgInfo5 = tips[4];
		loading.msgInfo6 = tips[5];
		loading.msgInfo7 = tips[6];
		loading.bgGameplay = Audio("ClipBGGameplay");
	}

	/// <summary>
	/// A level: the crate holding the two rubbish objects over their bins and the floor, the gates,
	/// the HUD, and the pause and finish panels waiting off-screen.
	/// </summary>
	static void Level() {
		Camera<ScriptSoundBGGameplay>();
		GameObject controller = Obj("Gameplay", 0, 0);
		Gameplay gameplay = controller.AddComponent<Gameplay>();
		GLevel1 level = controller.AddComponent<GLevel1>();
		controller.AddComponent<ScriptSoundBGWin>().bgWin = Audio("ClipWin");
		controller.AddComponent<ScriptSoundBGLose>().bgLose = Audio("ClipLose");

		Sprite("Sprite_kardus", 0, 2).gameObject.AddComponent<EventCrash>().bgkardus = Audio("ClipKardus");
		Sprite("Sprite_Organik", -1, 3).gameObject.AddComponent<CollidableSmapah>();
		Sprite("Sprite_Anorganik", 1, 3).gameObject.AddComponent<CollidableSmapah>();
		Sprite("Sprite_CollsOrganik", -4, -4).gameObject.AddComponent<CollisionObject_not>();
		Sprite("Sprite_CollsAnorganik", 4, -4).gameObject.AddComponent<CollisionObject_not>();
		Sprite("Floor", 0, -7).transform.localScale = new Vector3(30, 1, 1);
		// EndFrame sets the loaded level before calling the builder, so this name is already the
		// new scene's.
		if (Application.loadedLevelName == "Level1") {
			Sprite("Sprite_circle", 0, 2, null, false);
			Text("TextCircle", 0, 4);
		}

		gameplay.gerbangKanan = Sprite("gerbangKanan", 6.5f, 0, null, false);
		gameplay.gerbangKiri = Sprite("gerbangKiri", -6.5f, 0, null, false);
		// Gameplay.Start sets a clip on each gate's animation, so without these components it
		// would hit a null.
		Animated(gameplay.gerbangKanan);
		Animated(gameplay.gerbangKiri);
		gameplay.animGerbangKananOpen = Clip("GerbangKananOpen", 1);
		gameplay.animGerbangKiriOpen = Clip("GerbangKiriOpen", 1);
		gameplay.animGerbangKananClose = Clip("GerbangKananClose", 1);
		gameplay.animGerbangKiriClose = Clip("GerbangKiriClose", 1);

		level.sprTargetText = Text("TextTarget", -10, 7);
		level.sprCurrentText = Text("TextCurrent", -10, 6);
		Button<ScriptPause>("btnPause", 11, 7);

		// Both panels wait far above the camera's view (y 30 and 60 against a half-height of 8);
		// Gameplay moves them to the origin and takes this pause position from Start to restore on
		// resume.
		gameplay.objPause = Obj("PanelPause", 0, 30);
		Transform pause = gameplay.objPause.transform;
		Button<ScriptResume>("btnResume", 0, 3, pause);
		Button<ScriptRestart>("btnRestart", 0, 1, pause);
		Button<EventBtnMap>("btnPauseMap", 0, -1, pause);
		Button<EventBtnMenu>("btnPauseMenu", 0, -3, pause);

		gameplay.objFinish = Obj("PanelFinish", 0, 60);
		Transform finish = gameplay.objFinish.transform;
		level.goStar = Obj("Stars", 0, 3, finish);
		Transform stars = level.goStar.transform;
		level.star1 = Sprite("star1", -2, 0, stars, false);
		level.star2 = Sprite("star2", 0, 0, stars, false);
		level.star3 = Sprite("star3", 2, 0, stars, false);
		// Each fail star shares its place with the star of the same number.
		level.star1Fail = Sprite("star1Fail", -2, 0, stars, false);
		level.star2Fail = Sprite("star2Fail", 0, 0, stars, false);
		level.star3Fail = Sprite("star3Fail", 2, 0, stars, false);
		Button<EventBtnNext>("btnNext", 3, -2, finish);
		Button<EventBtnAgain>("btnAgain", 1, -2, finish).scriptKuis = gameplay;
		Button<EventBtnMap>("btnMap", -1, -2, finish);
		Button<EventBtnMenu>("btnMenu", -3, -2, finish);
	}
}
