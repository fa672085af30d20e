/*
 * Base class for the game's xUnit tests. Its constructor resets the host and the game's static
 * flags to a first launch, and its helpers feed input and step frames through Host. Tests run one
 * at a time because all of this state is static and shared.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts as a fresh launch of the game and plays it through the game's own scripts.</summary>
public abstract class Play {
	protected Play() {
		Host.Reset();
		Scenes.Register();
		EventBtnSound.isSoundPlay = true;
		// These flags are static fields, so a value set by one test would otherwise carry into the
		// next.
		Gameplay.isPaused = Gameplay.isResumed = Gameplay.isRestart = Gameplay.isGameFinish = false;
		CollidableSmapah.isOrganikTrashed = CollidableSmapah.isAnorganikTrashed = CollidableSmapah.isFailed = false;
		CollisionObject_not.isOrganikTrashed = CollisionObject_not.isAnorganikTrashed = false;
		EventBtnMap.isMapLoad = MapLevel.isMapEscape = ScriptHelp.isHelpQuit = false;
		SceneCredit.isCreaditQuit = BtnHomeInfinity.isHomeInfonity = false;
		ScriptLoading.level = 0;
	}

	protected static GameObject Find(string name) {
		return GameObject.Find(name);
	}

	protected static bool Shown(string name) {
		return Find(name).renderer.enabled;
	}

	protected static void Tap(string name) {
		Player.Tap(Find(name));
	}

	protected static void Run(float seconds) {
		// Each frame is 0.05 s, so Run(1) steps 20 frames.
		Host.Run(seconds, 0.05f);
	}

	protected static void Escape() {
		// The key stays held after this frame until Host.Key releases it or Host.Reset clears it.
		Host.Key(KeyCode.Escape, true);
		Host.Step();
	}

	protected static void Mouse(bool held, string name) {
		Host.Mouse(held, Host.ScreenPoint(Find(name).transform.position));
		Host.Step();
	}

	/// <summary>Enters a level as the loading screen hands it on: with the kept gameplay music and the level's number.</summary>
	protected static void EnterLevel(int level) {
		// Host.Load removes every object not kept, so this keeps the music through the load. The
		// level number is set first so the new scene's scripts can read it.
		Object.DontDestroyOnLoad(Scenes.Audio("ClipBGGameplay"));
		ScriptLoading.level = level;
		Host.Load("Level" + level);
		// Host.Load only builds the scene; this step runs its Awake and Start.
		Host.Step();
	}

	protected static void Trash(string rubbish, string target) {
		Host.Collide(Find(rubbish), Find(target));
		// Host delivers the contact as OnCollisionEnter in this step, before Update.
		Host.Step();
	}

	protected static void Win() {
		Trash("Sprite_Organik", "Sprite_CollsOrganik");
		Trash("Sprite_Anorganik", "Sprite_CollsAnorganik");
	}

	protected static int Stars() {
		return (Shown("star1") ? 1 : 0) + (Shown("star2") ? 1 : 0) + (Shown("star3") ? 1 : 0);
	}
}
