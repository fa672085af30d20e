/*
 * xUnit tests of the numbered levels, each entered through EnterLevel from the Play base: crate
 * taps, winning with stars, failing, pause, restart, again, and leaving. They read and set static
 * game state directly; GLevel1.maxMoveLevels holds the moves left, at index level minus one (level
 * 1 at 0, level 5 at 4). Checks use positions, text sprites, Host.sounds and the s1 and level keys
 * of PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Play {
	[Fact]
	public void ATappedCrateCountsAMoveBreaksAndIsParked() {
		EnterLevel(1);
		Assert.Equal("1 crushed", Find("TextTarget").GetComponent<OTTextSprite>().text);
		Assert.True(Find("ClipBGGameplay").GetComponent<AudioSource>().isPlaying);
		GameObject crate = Find("Sprite_kardus");
		Player.Tap(crate);
		// Level 1 allows one move, so a single tap leaves 0.
		Assert.Equal(0, GLevel1.maxMoveLevels[0]);
		Assert.Equal("1 crushed", Find("TextCurrent").GetComponent<OTTextSprite>().text);
		Assert.Contains("ClipKardus", Host.sounds);
		// The tapped crate turns into a trigger and the circle hint stays hidden; 0.2 s later the
		// crate is parked at (1500, 1500, 0).
		Assert.True(crate.collider.isTrigger);
		Assert.False(Find("TextCircle").GetComponent<OTTextSprite>().visible || Shown("Sprite_circle"));
		Run(0.2f);
		Assert.Equal(new Vector3(1500, 1500, 0), crate.transform.position);
	}

	[Fact]
	public void ABalokCrateAlsoLetsItsBeamFall() {
		EnterLevel(5);
		// A kinematic beam and a BalokLevel5 crate pointing at it are added to level 5. The tap
		// must free the beam and leave level 5's move count at 4.
		Rigidbody beam = Scenes.Sprite("Sprite_balok", 5, 0, null, false).gameObject.AddComponent<Rigidbody>();
		beam.isKinematic = true;
		BalokLevel5 crate = Scenes.Sprite("Sprite_kardusBalok", 5, 2).gameObject.AddComponent<BalokLevel5>();
		crate.balok = beam.GetComponent<Uni2DSprite>();
		crate.bgkardus = Scenes.Audio("ClipKardus");
		Host.Step();
		Player.Tap(crate.gameObject);
		Assert.False(beam.isKinematic);
		Assert.Equal(4, GLevel1.maxMoveLevels[4]);
		Run(0.2f);
		Assert.Equal(1500, crate.transform.position.x);
	}

	[Fact]
	public void SortedRubbishFinishesTheLevelWithStarsSavedAndTheNextLevelOpen() {
		EnterLevel(1);
		Tap("Sprite_kardus");
		Win();
		Host.Step();
		Assert.True(Gameplay.isGameFinish);
		// Both bins filled correctly give 3 stars, the finish panel at the origin, s1 saved as 3,
		// level saved as 1, and ClipWin played once.
		Assert.True(CollisionObject_not.isOrganikTrashed && CollisionObject_not.isAnorganikTrashed);
		Assert.Equal(3, Stars());
		Assert.Equal(Vector3.zero, Find("PanelFinish").transform.position);
		Assert.Equal(3, PlayerPrefs.GetInt("s1"));
		Assert.Equal(1, PlayerPrefs.GetInt("level"));
		Assert.Single(Host.sounds.FindAll(s => s == "ClipWin"));
	}

	/// <summary>
	/// Moves left of 0, -1 and -2 give 3, 2 and 1 stars. The saved count only rises: in the row -1,
	/// 3, 2 stars show and 3 is kept.
	/// </summary>
	[Theory]
	[InlineData(0, 0, 3, 3)]
	[InlineData(-1, 0, 2, 2)]
	[InlineData(-2, 1, 1, 1)]
	[InlineData(-1, 3, 2, 3)]
	[InlineData(-2, 2, 1, 2)]
	public void StarsFollowMovesLeftAndNeverLowerTheSavedCount(int movesLeft, int saved, int shown, int kept) {
		PlayerPrefs.SetInt("s1", saved);
		EnterLevel(1);
		GLevel1.maxMoveLevels[0] = movesLeft;
		Win();
		Assert.Equal(shown, Stars());
		Assert.Equal(kept, PlayerPrefs.GetInt("s1"));
	}

	[Fact]
	public void AReplayedLevelLeavesTheFurthestLevelOpen() {
		PlayerPrefs.SetInt("level", 5);
		EnterLevel(2);
		Win();
		Assert.Equal(5, PlayerPrefs.GetInt("level"));
	}

	[Theory]
	[InlineData("Sprite_Organik", "Sprite_CollsAnorganik")]
	[InlineData("Sprite_Anorganik", "Sprite_CollsOrganik")]
	[InlineData("Sprite_Anorganik", "Floor")]
	public void AWrongBinOrTheFloorFailsWithNoStars(string rubbish, string target) {
		EnterLevel(1);
		// The organic item is binned first and the inorganic one last, with the row's wrong drop
		// between them.
		Trash("Sprite_Organik", "Sprite_CollsOrganik");
		Trash(rubbish, target);
		Trash("Sprite_Anorganik", "Sprite_CollsAnorganik");
		Host.Step();
		Assert.True(CollidableSmapah.isFailed);
		Assert.False(Gameplay.isGameFinish);
		// A failure still moves the finish panel to the origin, but it shows no star, saves
		// nothing and plays ClipLose once.
		Assert.Equal(Vector3.zero, Find("PanelFinish").transform.position);
		Assert.Equal(0, Stars());
		Assert.False(Shown("star1Fail"));
		Assert.Equal(0, PlayerPrefs.GetInt("s1") + PlayerPrefs.GetInt("level"));
		Assert.Single(Host.sounds.FindAll(s => s == "ClipLose"));
	}

	[Fact]
	public void PauseStopsTimeAndCrateTapsUntilResume() {
		EnterLevel(1);
		Tap("btnPause");
		// With timeScale 0, a second of Run leaves Time.time unchanged, and a crate tap costs no
		// move.
		float time = Time.time;
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(Vector3.zero, Find("PanelPause").transform.position);
		Tap("Sprite_kardus");
		Run(1);
		Assert.Equal(time, Time.time);
		Assert.Equal(1, GLevel1.maxMoveLevels[0]);
		Tap("btnResume");
		Host.Step();
		Assert.Equal(1, Time.timeScale);
		Assert.False(Gameplay.isPaused);
		Assert.NotEqual(Vector3.zero, Find("PanelPause").transform.position);
		Tap("Sprite_kardus");
		Assert.Equal(0, GLevel1.maxMoveLevels[0]);
	}

	[Fact]
	public void RestartReloadsTheLevelUnpausedAsARestart() {
		EnterLevel(1);
		Tap("btnPause");
		GameObject crate = Find("Sprite_kardus");
		// A press on btnRestart, with no release, is enough to reload Level1.
		Player.Touch(TouchPhase.Began, Find("btnRestart"));
		Host.Step();
		Assert.Equal("Level1", Application.loadedLevelName);
		Assert.NotSame(crate, Find("Sprite_kardus"));
		Assert.True(Gameplay.isRestart);
		Assert.False(Gameplay.isPaused);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void AgainClearsTheOutcomeOpensTheGatesAndReloads() {
		EnterLevel(1);
		Trash("Sprite_Organik", "Sprite_CollsAnorganik");
		Host.Step();
		GameObject gate = Find("gerbangKanan");
		Tap("btnAgain");
		Assert.False(CollidableSmapah.isFailed || Gameplay.isGameFinish);
		Assert.Equal("GerbangKananOpen", gate.animation.clip.name);
		Assert.NotSame(gate, Find("gerbangKanan"));
	}

	[Theory]
	[InlineData(1, "Level2")]
	[InlineData(24, "Map")]
	public void NextLoadsTheNextLevelAndTheMapAfterTheLast(int level, string next) {
		EnterLevel(level);
		Win();
		Tap("btnNext");
		Assert.Equal(next, Application.loadedLevelName);
		// After level 24 the map loads, ScriptLoading.level stays 24, and the gameplay music loses
		// its AudioSource.
		Assert.Equal(level == 24 ? 24 : level + 1, ScriptLoading.level);
		Assert.Equal(level == 24, Find("ClipBGGameplay").GetComponent<AudioSource>() == null);
	}

	[Theory]
	[InlineData("btnMap", "Map")]
	[InlineData("btnPauseMenu", "MainMenuScene")]
	public void MapAndMenuUnpauseStopTheMusicAndLeave(string button, string scene) {
		BtnHomeInfinity.isHomeInfonity = true;
		EnterLevel(1);
		Tap("btnPause");
		Win();
		Tap(button);
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		Assert.False(Gameplay.isPaused);
		// Leaving removes the gameplay music's source; the next frame starts the map or menu
		// music.
		Assert.Null(Find("ClipBGGameplay").GetComponent<AudioSource>());
		Host.Step();
		Assert.True(Find(scene == "Map" ? "ClipBGMainMap" : "ClipBGMain").GetComponent<AudioSource>().isPlaying);
	}
}
