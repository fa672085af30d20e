/*
 * xUnit tests of the splash, main menu, level map, easy-level picker and loading screens, each
 * loaded by build-order name with Host.Load and started with Host.Step. Before loading, they set
 * PlayerPrefs and static flags such as MapLevel.isMapEscape and EventBtnSound.isSoundPlay. They
 * then check scene names, button tints and frames, star renderers, and music sources and volumes.
 * Music that must outlive a load is kept with Object.DontDestroyOnLoad, and some tests destroy one
 * source to see which one the scripts use.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play {
	[Fact]
	public void SplashHidesItsTextAndBannerAndLoadsTheMenuOnceTheLogoIsOff() {
		AdMobPlugin.ShowBannerView();
		Host.Load("SceneSplash");
		Host.Step();
		Assert.False(Find("TextLoading").GetComponent<OTTextSprite>().visible);
		Assert.False(AdMobPlugin.bannerShown);
		// With the logo at x -24.9 the splash stays; at -25 the menu loads.
		Find("gits").transform.position = new Vector3(-24.9f, 0, 0);
		Host.Step();
		Assert.Equal("SceneSplash", Application.loadedLevelName);
		Find("gits").transform.position = new Vector3(-25, 0, 0);
		Host.Step();
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("btnPlay", "Map")]
	[InlineData("btnHelp", "SceneHelp")]
	[InlineData("btnCredit", "SceneCredit")]
	[InlineData("btnTimeChallange", "Inifinity Dum")]
	public void MenuButtonLoadsItsSceneOnPressThenRelease(string button, string scene) {
		// Cleared first, so the assertion shows that loading the menu turns sound on.
		EventBtnSound.isSoundPlay = false;
		Host.Load("MainMenuScene");
		Host.Step();
		Assert.True(EventBtnSound.isSoundPlay);
		Assert.True(Find("ClipBGMain").GetComponent<AudioSource>().isPlaying);
		Player.Touch(TouchPhase.Began, Find(button));
		// A press tints the button's red to 155 and plays ClipButton; only the release loads the
		// scene.
		Assert.Equal(155, Find(button).GetComponent<Uni2DSprite>().VertexColor.r);
		Assert.Contains("ClipButton", Host.sounds);
		Player.Touch(TouchPhase.Ended, Find(button));
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void MenuMusicStartsOnlyOnTheFirstEntry() {
		// Set as on a return from the map, so the menu leaves its music stopped.
		MapLevel.isMapEscape = true;
		Host.Load("MainMenuScene");
		Host.Step();
		Assert.False(Find("ClipBGMain").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void ExitQuitsAndMoreGamesOpensTheStorePage() {
		Host.Load("MainMenuScene");
		Host.Step();
		Tap("btnExit");
		Assert.True(Host.quitRequested);
		Assert.Empty(Host.openedUrls);
		Tap("btnMoreGames");
		Assert.Single(Host.openedUrls);
	}

	[Fact]
	public void AReleaseWithNoPressDoesNothingAndADragOffClearsTheTint() {
		Host.Load("MainMenuScene");
		Host.Step();
		GameObject play = Find("btnPlay");
		Player.Touch(TouchPhase.Ended, play);
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
		Player.Touch(TouchPhase.Began, play);
		// Dragged 0.3 along x, the press tint stays; at 0.7 it clears to 255.
		Host.Touch(TouchPhase.Moved, Host.ScreenPoint(play.transform.position + new Vector3(0.3f, 0, 0)));
		Host.Step();
		Assert.Equal(155, play.GetComponent<Uni2DSprite>().VertexColor.r);
		Host.Touch(TouchPhase.Moved, Host.ScreenPoint(play.transform.position + new Vector3(0.7f, 0, 0)));
		Host.Step();
		Assert.Equal(255, play.GetComponent<Uni2DSprite>().VertexColor.r);
	}

	[Fact]
	public void SoundAndMoreGamesButtonsFollowTheAspect() {
		Host.Load("MainMenuScene");
		Host.Step();
		Assert.Equal(10.5f, Find("btnSound").transform.position.x);
		Screen.SetResolution(1920, 1080, true);
		Host.Step();
		// Going from 1280x800 to 1920x1080 moves btnSound from x 10.5 to 12.5 and puts
		// btnMoreGames at 8.
		Assert.Equal(12.5f, Find("btnSound").transform.position.x);
		Assert.Equal(8f, Find("btnMoreGames").transform.position.x);
	}

	[Fact]
	public void SoundButtonFlipsTheSettingMutesTheMusicAndShowsItsFrame() {
		// Kept across loads so the menu can mute the map music too. The first menu load starts
		// ClipBGMain, and the second comes back as from the map.
		Object.DontDestroyOnLoad(Scenes.Audio("ClipBGMainMap"));
		Host.Load("MainMenuScene");
		Host.Step();
		AudioSource music = Find("ClipBGMain").GetComponent<AudioSource>();
		MapLevel.isMapEscape = true;
		Host.Load("MainMenuScene");
		Host.Step();
		Uni2DSprite icon = Find("btnSound").GetComponent<Uni2DSprite>();
		Assert.Equal(1, icon.spriteAnimation.FrameIndex);
		Tap("btnSound");
		Assert.False(EventBtnSound.isSoundPlay);
		Assert.Equal(0, icon.spriteAnimation.FrameIndex);
		Assert.True(music.mute);
		Assert.True(Find("ClipBGMainMap").GetComponent<AudioSource>().mute);
		Host.sounds.Clear();
		// With sound off, pressing a menu button plays nothing.
		Player.Touch(TouchPhase.Began, Find("btnHelp"));
		Assert.Empty(Host.sounds);
		Tap("btnSound");
		Assert.True(EventBtnSound.isSoundPlay);
		Assert.Equal(1, icon.spriteAnimation.FrameIndex);
		Assert.False(music.mute);
	}

	[Theory]
	[InlineData("ClipBGMain", "ClipBGMainMap")]
	[InlineData("ClipBGMainMap", "ClipBGMain")]
	public void SoundButtonMutesTheMusicThatKeptItsSource(string removed, string playing) {
		// The removed clip is marked to survive loads and then destroyed, so the test expects the
		// other music to be muted.
		AudioSource old = Scenes.Audio(removed);
		Object.DontDestroyOnLoad(old);
		Object.Destroy(old);
		if (playing == "ClipBGMainMap") {
			Object.DontDestroyOnLoad(Scenes.Audio(playing));
			MapLevel.isMapEscape = true;
		}
		Host.Load("MainMenuScene");
		Host.Step();
		Tap("btnSound");
		Assert.True(Find(playing).GetComponent<AudioSource>().mute);
	}

	[Fact]
	public void MapOpensSavedLevelsShowsTheirStarsAndQueuesATappedLevel() {
		PlayerPrefs.SetInt("level", 2);
		PlayerPrefs.SetInt("s1", 3);
		PlayerPrefs.SetInt("s2", 1);
		Host.Load("Map");
		Host.Step();
		// Each StarsN shows as many stars as sN holds. Level 2 saved opens btnLevel3 but not
		// btnLevel4, whose clear marker is scaled to zero.
		Assert.Equal(new[] { true, true, true }, Stars(1));
		Assert.Equal(new[] { true, false, false }, Stars(2));
		Assert.Equal(new[] { false, false, false }, Stars(3));
		Assert.False(Find("Clear3").renderer.enabled);
		Assert.True(Find("btnLevel3").collider.enabled);
		Assert.False(Find("btnLevel4").collider.enabled);
		Assert.Equal(Vector3.zero, Find("LevelClear4").transform.localScale);
		// The locked level 4 ignores a tap. Level 2 goes through SceneLoading, with its number and
		// scene name queued.
		Tap("btnLevel4");
		Assert.Equal("Map", Application.loadedLevelName);
		Tap("btnLevel2");
		Assert.Equal("SceneLoading", Application.loadedLevelName);
		Assert.Equal(2, ScriptLoading.level);
		Assert.Equal("Level2", ScriptLoading.levelLoad);
		PlayerPrefs.SetInt("level", 24);
		PlayerPrefs.SetInt("s24", 2);
		Host.Load("Map");
		Host.Step();
		Assert.Equal(new[] { true, false, false }, Stars(2));
		Assert.Equal(new[] { false, false, false }, Stars(3));
		Assert.Equal(new[] { true, true, false }, Stars(24));
	}

	private static bool[] Stars(int level) {
		// Enabled flags of the renderers under StarsN, in the order GetComponentsInChildren gives
		// them.
		return System.Array.ConvertAll(Find("Stars" + level).GetComponentsInChildren<Renderer>(), r => r.enabled);
	}

	[Fact]
	public void EscapeOnTheMapGoesToTheMenu() {
		Host.Load("Map");
		Host.Step();
		Escape();
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
		Assert.True(MapLevel.isMapEscape);
	}

	[Fact]
	public void EasyPickerLoadsATappedLevelAndEscapesToTheMenu() {
		Picker();
		Tap("easy1");
		Assert.Equal("LevelEasy1", ScriptLoading.levelLoad);
		Assert.Equal("SceneLoading", Application.loadedLevelName);
		// 8.5 s on the loading screen is enough for it to load the queued easy level.
		Run(8.5f);
		Assert.Equal("LevelEasy1", Application.loadedLevelName);
		Picker();
		Escape();
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
	}

	private static void Picker() {
		// Builds the picker in whatever scene is current: a camera with Map and three easy
		// sprites, then one frame.
		Scenes.Camera<Map>().level = new[] { Scenes.Sprite("easy0", -4, 0), Scenes.Sprite("easy1", 0, 0), Scenes.Sprite("easy2", 4, 0) };
		Host.Step();
	}

	[Fact]
	public void LoadingShowsOneTipCountsDotsFadesTheMenuMusicAndLoadsTheLevel() {
		AudioSource menuMusic = Scenes.Audio("ClipBGMain");
		Object.DontDestroyOnLoad(menuMusic);
		ScriptLoading.levelLoad = "Level1";
		Gameplay.isRestart = Gameplay.isGameFinish = true;
		Host.Load("SceneLoading");
		Host.Step();
		int tips = 0;
		// Exactly one of the seven tips msgInfo1 to msgInfo7 is shown.
		for (int i = 1; i <= 7; i++) tips += Shown("msgInfo" + i) ? 1 : 0;
		Assert.Equal(1, tips);
		Assert.False(Shown("titik1"));
		Run(1.5f);
		// titik1 shows alone at 1.5 s, titik3 is shown by 3.5 s, and titik1 is hidden again at 4.5
		// s.
		Assert.True(Shown("titik1") && !Shown("titik2"));
		Run(2);
		Assert.True(Shown("titik3"));
		Run(1);
		Assert.False(Shown("titik1"));
		FadesAndLoads(menuMusic, "Level1");
		// Loading the level clears both flags that were set true above.
		Assert.False(Gameplay.isRestart || Gameplay.isGameFinish);
		Host.Step();
		Assert.True(Find("ClipBGGameplay").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void ALaterTripFadesTheMapMusicAndLoadsTheLevel() {
		AudioSource menuMusic = Scenes.Audio("ClipBGMain");
		Object.DontDestroyOnLoad(menuMusic);
		Object.Destroy(menuMusic);
		AudioSource mapMusic = Scenes.Audio("ClipBGMainMap");
		Object.DontDestroyOnLoad(mapMusic);
		mapMusic.Play();
		ScriptLoading.levelLoad = "Level2";
		Host.Load("SceneLoading");
		// 4.5 s matches the 1.5 + 2 + 1 s that the first loading test runs before its fade checks.
		Run(4.5f);
		FadesAndLoads(mapMusic, "Level2");
	}

	/// <summary>From second 4 of the loading screen: the music steps down in seconds 5-7, then loses its source as the level loads.</summary>
	private static void FadesAndLoads(AudioSource music, string level) {
		// Assert.Equal compares these floats exactly, so each step must land on these values.
		foreach (float volume in new[] { 0.8f, 0.5f, 0.2f }) {
			Run(1);
			Assert.Equal(volume, music.volume);
		}
		Run(1);
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Null(music.gameObject.GetComponent<AudioSource>());
	}
}
