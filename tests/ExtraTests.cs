/*
 * xUnit tests, run through the Play base's helpers, of the help tutorial, the credits screen, the
 * one-minute challenge, the saved-data helpers and swipe logging. Tutorial and Challenge build
 * their scenes in code and are put in Host.scenes under their build-order names, so Host.Load and
 * the game's own reloads build them. Each test runs frames with Host.Step or Run, gives input with
 * Tap, Mouse, Escape, Trash or Host.Touch, and checks positions, texts, sounds, static flags and
 * PlayerPrefs.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class ExtraTests : Play {
	/// <summary>
	/// Builds the help scene: a camera carrying ScriptHelp, plus each sprite, sound, character and
	/// gate clip that its fields point to.
	/// </summary>
	private static void Tutorial() {
		ScriptHelp help = Scenes.Camera<ScriptHelp>();
		help.box1 = Scenes.Sprite("box1", -3, 0);
		help.box2 = Scenes.Sprite("box2", 3, 0);
		help.btnAgain = Scenes.Sprite("btnAgain", -2, -4);
		help.btnMenu = Scenes.Sprite("btnMenu", 2, -4);
		help.bgkardus = Scenes.Audio("ClipKardus");
		help.bgButton = Scenes.Audio("ClipButton");
		help.soundMan = Scenes.Audio("ClipMan");
		help.soundManGood = Scenes.Audio("ClipManGood");
		help.mrTom = Scenes.Obj("mrTom", -8, -3);
		Scenes.Animated(help.mrTom.transform).clip = Scenes.Clip("talk", 2);
		help.mrTomGood = Scenes.Obj("mrTomGood", -8, -3);
		Scenes.Animated(help.mrTomGood.transform).clip = Scenes.Clip("good", 1);
		help.circle1 = Scenes.Sprite("circle1", -3, 2, null, false);
		help.circle2 = Scenes.Sprite("circle2", 3, 2, null, false);
		help.text1 = Scenes.Text("text1", -3, 3);
		help.text2 = Scenes.Text("text2", 3, 3);
		help.gerbangKanan = Scenes.Sprite("gerbangKanan", 6.5f, 0, null, false);
		help.gerbangKiri = Scenes.Sprite("gerbangKiri", -6.5f, 0, null, false);
		Scenes.Animated(help.gerbangKanan);
		Scenes.Animated(help.gerbangKiri);
		help.gerbangBukaKanan = Scenes.Clip("BukaKanan", 1);
		help.gerbangBukaKiri = Scenes.Clip("BukaKiri", 1);
		help.gerbangTutupKanan = Scenes.Clip("TutupKanan", 1);
		help.gerbangTutupKiri = Scenes.Clip("TutupKiri", 1);
	}

	[Theory]
	[InlineData("btnAgain", "SceneHelp")]
	[InlineData("btnMenu", "MainMenuScene")]
	public void TheTutorialTalksHintsPraisesAndOffersItsButtons(string button, string scene) {
		// Registered before loading, so the reload from btnAgain builds a fresh scene and the
		// final camera is a new object.
		Host.scenes["SceneHelp"] = Tutorial;
		Host.Load("SceneHelp");
		Host.Step();
		GameObject gate = Find("gerbangKanan"), camera = Find("Main Camera");
		Assert.Equal("BukaKanan", gate.animation.clip.name);
		Assert.False(Shown("circle1"));
		// The right gate is moved to x 22 by hand, and the next frame is expected to start mrTom's
		// talk and ClipMan.
		gate.transform.position = new Vector3(22, 0, 0);
		Host.Step();
		Assert.True(Find("mrTom").animation.isPlaying);
		Assert.Contains("ClipMan", Host.sounds);
		Tap("box1");
		Assert.False(Find("box1").GetComponent<Uni2DSprite>().spriteAnimation.IsPlaying);
		// After 2.1 s the hints show, and a tap on btnMenu now must not leave the scene.
		Run(2.1f);
		Assert.True(Shown("circle1") && Find("text2").GetComponent<OTTextSprite>().visible);
		Tap("btnMenu");
		Assert.Same(camera, Find("Main Camera"));
		// Once both boxes are tapped the circles hide and the praise sound plays; 1.1 s later box2
		// is parked and the gate closes.
		Tap("box1");
		Tap("box2");
		Assert.False(Shown("circle1") || Shown("circle2"));
		Assert.Contains("ClipManGood", Host.sounds);
		Run(1.1f);
		Assert.Equal(new Vector3(3000, 3000, -1), Find("box2").transform.position);
		Assert.Equal("TutupKanan", gate.animation.clip.name);
		Assert.False(Shown(button));
		// The buttons stay hidden until the right gate reaches x 7.5.
		gate.transform.position = new Vector3(7.5f, 0, 0);
		Host.Step();
		Assert.True(Shown(button));
		Tap(button);
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.NotSame(camera, Find("Main Camera"));
		Assert.Equal(button == "btnMenu", ScriptHelp.isHelpQuit);
	}

	[Fact]
	public void CreditBoxesBreakAwayLogosOpenPagesAndEscapeGoesToTheMenu() {
		// Built in the current scene without Host.Load; one Host.Step starts it.
		SceneCredit credit = Scenes.Camera<SceneCredit>();
		credit.boxProd = Scenes.Sprite("boxProd", -6, 2);
		credit.boxGD = Scenes.Sprite("boxGD", -2, 2);
		credit.boxProgrammer = Scenes.Sprite("boxProgrammer", 2, 2);
		credit.boxArtis = Scenes.Sprite("boxArtis", 6, 2);
		credit.boxSound = Scenes.Sprite("boxSound", -2, -1);
		credit.boxThanx = Scenes.Sprite("boxThanx", 2, -1);
		credit.logoGit = Scenes.Sprite("logoGit", -4, -5);
		credit.logoWi = Scenes.Sprite("logoWi", 4, -5);
		credit.bgkardus = Scenes.Audio("ClipKardus");
		Host.Step();
		Assert.True(AdMobPlugin.bannerShown);
		Tap("boxProd");
		Assert.Contains("ClipKardus", Host.sounds);
		// Only the tapped box is parked; boxGD keeps its place.
		Run(0.1f);
		Assert.Equal(new Vector3(3000, 3000, -1), credit.boxProd.transform.position);
		Assert.Equal(new Vector3(-2, 2, 0), credit.boxGD.transform.position);
		Tap("logoWi");
		Assert.Single(Host.openedUrls);
		Escape();
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
		Assert.True(SceneCredit.isCreaditQuit);
	}

	/// <summary>
	/// The Renderer is added first so that txtYourScore has a renderer for Challenge to disable.
	/// </summary>
	private static TextMesh Mesh(string name, Transform parent = null) {
		GameObject go = Scenes.Obj(name, 0, 0, parent);
		go.AddComponent<Renderer>();
		return go.AddComponent<TextMesh>();
	}

	private static GameObject Prefab(string name) {
		Uni2DSprite item = Scenes.Sprite(name, 0, 0);
		item.gameObject.AddComponent<sprite>();
		return Host.Asset(item.gameObject);
	}

	/// <summary>
	/// Builds the Inifinity Dum scene: the GameplayInfinity camera and texts, a finish panel at y
	/// 40 holding restart and home buttons, a spawner with six organic items, six inorganic items
	/// and a star, and bins moving at speed 0.25.
	/// </summary>
	private static void Challenge() {
		GameplayInfinity game = Scenes.Camera<GameplayInfinity>();
		game.txtIntro = Mesh("txtIntro");
		game.txtTimer = Mesh("txtTimer");
		game.txtScore = Mesh("txtScore");
		game.objFinish = Scenes.Obj("PanelFinish", 0, 40);
		game.txtYourScore = Mesh("txtYourScore", game.objFinish.transform);
		game.txtYourScore.renderer.enabled = false;
		Scenes.Sprite("btnAgain", -3, -3, game.objFinish.transform).gameObject.AddComponent<EvenRestart>().clipButton = Scenes.Audio("ClipButton");
		Scenes.Sprite("Sprite_menu button", 3, -3, game.objFinish.transform).gameObject.AddComponent<BtnHomeInfinity>().clipButton = Scenes.Audio("ClipButton");
		sampahJatuh spawner = Scenes.Obj("Spawner", 0, 7).AddComponent<sampahJatuh>();
		spawner.prefSampahOrganik = new GameObject[6];
		spawner.prefSampahUnorganik = new GameObject[6];
		for (int i = 0; i < 6; i++) {
			spawner.prefSampahOrganik[i] = Prefab("organik" + i);
			spawner.prefSampahUnorganik[i] = Prefab("unorganik" + i);
		}
		spawner.prefBintang = Prefab("bintang");
		move mover = Scenes.Obj("Mover", 0, 0).AddComponent<move>();
		mover.objTempSampah = Scenes.Obj("Bins", 0, -5);
		Scenes.Sprite("CollOrganik", -2, 0, mover.objTempSampah.transform);
		Scenes.Sprite("CollUnorganik", 2, 0, mover.objTempSampah.transform);
		mover.btnLeft = Scenes.Sprite("btnLeft", -10, -7);
		mover.btnRight = Scenes.Sprite("btnRight", 10, -7);
		mover.speed = 0.25f;
		Scenes.Sprite("Floor", 0, -8).transform.localScale = new Vector3(30, 1, 1);
		Scenes.Audio("Drop");
		Scenes.Audio("Jatuh");
		Scenes.Audio("Ting");
	}

	private static void StartChallenge() {
		Host.scenes["Inifinity Dum"] = Challenge;
		// Seeded before Load so the spawner's draws from Random repeat on each run.
		Random.InitState(7);
		Host.Load("Inifinity Dum");
		Host.Step();
	}

	[Fact]
	public void TheTimeChallengeScoresForOneMinuteAndSavesTheBest() {
		StartChallenge();
		Assert.StartsWith("1 Minute!", Find("txtIntro").GetComponent<TextMesh>().text);
		// 6.05 s covers the intro. The timer then reads 1:00, and one more second brings it to
		// 0:59.
		Run(6.05f);
		Assert.Equal("Timer : 1:00", Find("txtTimer").GetComponent<TextMesh>().text);
		// The first item is named Organik or UnOrganik. Dropping it in its own bin gives 10 points
		// and removes it.
		GameObject item = Find("Organik") ?? Find("UnOrganik");
		Trash(item.name, item.name == "Organik" ? "CollOrganik" : "CollUnorganik");
		Assert.Equal(10, GameplayInfinity.score);
		Assert.Null(Find(item.name));
		Run(1);
		Assert.Equal("Timer : 0:59", Find("txtTimer").GetComponent<TextMesh>().text);
		Assert.NotEqual(Vector3.zero, Find("PanelFinish").transform.position);
		// 59 more seconds end the minute: the panel comes from y 40 to the origin, and 10 is saved
		// as the best.
		Run(59);
		Assert.Equal(Vector3.zero, Find("PanelFinish").transform.position);
		Assert.True(Shown("txtYourScore"));
		Assert.Equal("10 \r\nHigh Score: 10", Find("txtYourScore").GetComponent<TextMesh>().text);
		Assert.Equal(10, PlayerPrefs.GetInt("Score Infinity"));
	}

	/// <summary>
	/// A wrong bin or the floor costs a point, a star in a bin adds 5 s, and a star on the floor
	/// does nothing.
	/// </summary>
	[Theory]
	[InlineData("Organik", "CollUnorganik", -1, 0)]
	[InlineData("UnOrganik", "Floor", -1, 0)]
	[InlineData("Bintang", "CollOrganik", 0, 5)]
	[InlineData("Bintang", "Floor", 0, 0)]
	public void AWrongBinOrTheFloorCostsAPointAndAStarInABinAddsTime(string item, string target, int points, int seconds) {
		StartChallenge();
		Run(6);
		while (Find(item) == null) Run(0.5f);
		float timer = GameplayInfinity.myTimer;
		int score = GameplayInfinity.score;
		Trash(item, target);
		Assert.Equal(score + points, GameplayInfinity.score);
		// The 0.1 s margin covers the countdown running while the item drops: a star in a bin
		// raises myTimer by 4.9 to 5.
		Assert.InRange(GameplayInfinity.myTimer - timer, seconds - 0.1f, seconds);
	}

	[Fact]
	public void EscapeEndsTheRoundAndTheBestScoreIsKept() {
		// The saved 50 beats the 0 scored before Escape, so 50 is shown and kept.
		PlayerPrefs.SetInt("Score Infinity", 50);
		StartChallenge();
		Run(6.5f);
		Escape();
		Host.Key(KeyCode.Escape, false);
		Host.Step();
		Assert.Equal(Vector3.zero, Find("PanelFinish").transform.position);
		Assert.Equal("0 \r\nHigh Score: 50", Find("txtYourScore").GetComponent<TextMesh>().text);
		Assert.Equal(50, PlayerPrefs.GetInt("Score Infinity"));
	}

	[Fact]
	public void HeldButtonsMoveTheBinsAndTheFinishButtonsRestartOrGoHome() {
		StartChallenge();
		// Pressed over one step, btnRight moves the bins to x 0.5, two moves of 0.25; the left
		// press and release then takes back one 0.25.
		Mouse(true, "btnRight");
		Host.Step();
		Mouse(false, "btnRight");
		Assert.Equal(0.5f, Find("Bins").transform.position.x, 3);
		Mouse(true, "btnLeft");
		Mouse(false, "btnLeft");
		Assert.Equal(0.25f, Find("Bins").transform.position.x, 3);
		Run(6.5f);
		Escape();
		Host.Key(KeyCode.Escape, false);
		Host.Step();
		GameObject camera = Find("Main Camera");
		Mouse(true, "btnAgain");
		// While pressed, btnAgain grows to 2.8; the release and a step reload the scene with a new
		// camera.
		Assert.Equal(2.8f, Find("btnAgain").transform.localScale.x);
		Mouse(false, "btnAgain");
		Host.Step();
		Assert.NotSame(camera, Find("Main Camera"));
		Run(6.5f);
		Escape();
		Host.Step();
		Mouse(true, "Sprite_menu button");
		Mouse(false, "Sprite_menu button");
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
		Assert.True(BtnHomeInfinity.isHomeInfonity);
	}

	[Fact]
	public void SaveDataDefaultsToZeroKeepsProgressAndTheBestStars() {
		PlayerPrefs.SetInt("s5", 2);
		InitDataGame.createGameData();
		Assert.True(PlayerPrefs.HasKey("level") && PlayerPrefs.HasKey("s24"));
		Assert.Equal(2, PlayerPrefs.GetInt("s5"));
		PlayerLevel.unlockLevel(3);
		Assert.Equal(3, PlayerPrefs.GetInt(LevelEntity.level));
		// starLevel keeps the best: 1 leaves the saved 2, 3 replaces it, and levels 25 and 0 write
		// no key.
		PlayerLevel.starLevel(5, 1);
		Assert.Equal(2, PlayerPrefs.GetInt(LevelEntity.star5));
		PlayerLevel.starLevel(5, 3);
		Assert.Equal(3, PlayerPrefs.GetInt(LevelEntity.star5));
		PlayerLevel.starLevel(25, 3);
		PlayerLevel.starLevel(0, 3);
		Assert.False(PlayerPrefs.HasKey("s25") || PlayerPrefs.HasKey("s0"));
	}

	[Fact]
	public void ASwipeLogsItsSpeedFromWhereItStarted() {
		Scenes.Obj("Swipe", 0, 0).AddComponent<SwipeEvent>();
		StringWriter log = new StringWriter();
		TextWriter console = System.Console.Out;
		// Debug.Log writes to the console in these stubs, so the output is captured and the
		// console is restored before asserting.
		System.Console.SetOut(log);
		Host.Touch(TouchPhase.Began, new Vector2(100, 100));
		Host.Step(0.5f);
		Host.Touch(TouchPhase.Moved, new Vector2(400, 500));
		Host.Step(0.5f);
		System.Console.SetOut(console);
		// From (100, 100) to (400, 500) is 500 pixels, covered in the 0.5 s between the touches:
		// 500 / 0.5 = 1000.
		Assert.Equal("1000", log.ToString().Trim());
	}
}
