/*
 * Unit tests that build small scenes by hand with the Scenes helpers, wire the public fields of
 * the component under test, and then drive it with Host.Step, Host.Collide, Run, Tap, Escape and
 * Player.Touch. The asserts check positions, physics settings, audio and animation state. Most
 * tests call Host.Step once after wiring and before any input, so the components have had a first
 * update before input arrives.
 */
using UnityEngine;
using Xunit;

public class PropTests : Play {
	[Fact]
	public void TheBallOnTheSwitchStartsTheDrillOnce() {
		Scenes.Camera<ScriptSoundBGGameplay>();
		// Keeps the music object alive across scene loads, so a level change during the test does
		// not remove it.
		Object.DontDestroyOnLoad(Scenes.Audio("ClipBGGameplay"));
		SaklarScript saklar = Scenes.Sprite("Sprite_saklar", 0, 0).gameObject.AddComponent<SaklarScript>();
		saklar.gameObject.AddComponent<AudioSource>();
		saklar.saklar = saklar.GetComponent<Uni2DSprite>();
		saklar.drill = Scenes.Obj("Sprite_drill", 3, 0);
		Scenes.Animated(saklar.drill.transform).clip = Scenes.Clip("animDrill", 1);
		GameObject ball = Scenes.Sprite("Sprite_tennis", 0, 2).gameObject;
		Host.Step();
		// A collision from an object other than the ball must leave the drill idle, which the next
		// assert checks.
		Host.Collide(Scenes.Obj("Sprite_other", 0, 2), saklar.gameObject);
		Host.Step();
		Assert.False(saklar.drill.animation.isPlaying);
		Host.Collide(ball, saklar.gameObject);
		Host.Step();
		Assert.True(saklar.audio.isPlaying && saklar.saklar.spriteAnimation.IsPlaying && saklar.drill.animation.isPlaying);
		Run(0.6f);
		// A second hit by the ball comes while the first run is under way, and the drill must
		// still be stopped at the end. This shows the switch starts the drill only once.
		Host.Collide(ball, saklar.gameObject);
		Run(0.6f);
		Assert.False(saklar.drill.animation.isPlaying);
	}

	[Fact]
	public void TheWeightButtonPlaysItsClipAndAPadlockMovesOff() {
		Scenes.Camera<ScriptSoundBGGameplay>();
		Object.DontDestroyOnLoad(Scenes.Audio("ClipBGGameplay"));
		EventTombolBeban button = Scenes.Sprite("Sprite_tombol", -3, 0).gameObject.AddComponent<EventTombolBeban>();
		button.bebanBesi = Scenes.Sprite("Sprite_besi", -3, 4, null, false);
		Scenes.Animated(button.bebanBesi);
		button.animBeban = Scenes.Clip("animBeban", 1);
		Scenes.Sprite("Sprite_padlock", 3, 0).gameObject.AddComponent<ScriptPadlock>();
		Host.Step();
		Tap("Sprite_tombol");
		Assert.Same(button.animBeban, button.bebanBesi.animation.clip);
		Assert.True(button.bebanBesi.animation.isPlaying);
		Tap("Sprite_padlock");
		// This is the same parking position that the easy-level box is expected to reach.
		Assert.Equal(new Vector3(1500, 1500, 0), Find("Sprite_padlock").transform.position);
	}

	[Fact]
	public void SlopesKeepTheirFrictionAndTheJointStaysFlat() {
		GameObject slope = Scenes.Sprite("Sprite_slorok", 0, 0).gameObject;
		slope.AddComponent<slorok>();
		GameObject half = Scenes.Sprite("Sprite_slorokSetengah", 3, 0).gameObject;
		half.AddComponent<SlorokSetengah>();
		GameObject joint = Scenes.Obj("Sprite_joint", 0, 3);
		joint.AddComponent<testJoint>();
		// The joint starts with z 2 and tilted x and y angles, so the asserts can show that z and
		// both tilts are zeroed while the z angle of 30 is kept.
		joint.transform.localPosition = new Vector3(0, 3, 2);
		joint.transform.eulerAngles = new Vector3(10, 20, 30);
		Host.Step();
		// The full slope expects no static friction, and the half slope expects a dynamic friction
		// of 0.02.
		Assert.Equal(0f, slope.collider.material.staticFriction);
		Assert.Equal(0.02f, half.collider.material.dynamicFriction);
		Assert.Equal(new Vector3(0, 3, 0), joint.transform.localPosition);
		Assert.Equal(new Vector3(0, 0, 30), joint.transform.eulerAngles);
	}

	[Fact]
	public void GameplayMusicStaysOffWithSoundOff() {
		// The flag is static, so it must be set before the level loads, and it keeps its value for
		// later tests unless something resets it.
		EventBtnSound.isSoundPlay = false;
		EnterLevel(1);
		AudioSource music = Find("ClipBGGameplay").GetComponent<AudioSource>();
		Assert.False(music.isPlaying);
	}

	[Fact]
	public void AnEasyBoxBreaksGrowsAndIsParkedAndEscapeGoesToTheMenu() {
		LevelEasy1 level = Scenes.Camera<LevelEasy1>();
		level.box1 = Scenes.Sprite("box1", -2, 0);
		level.box2 = Scenes.Sprite("box2", 2, 0);
		// The flag is preset to true so the test can show that the level's first step clears it.
		CollidableSmapah.isOrganikTrashed = true;
		Host.Step();
		Assert.False(CollidableSmapah.isOrganikTrashed);
		Tap("box2");
		Assert.True(level.box2.collider.isTrigger);
		Assert.True(level.box2.transform.localScale.x > 1);
		// The box is expected to be parked 0.1 seconds after the tap, while its neighbour keeps
		// its place.
		Run(0.1f);
		Assert.Equal(new Vector3(1500, 1500, 0), level.box2.transform.position);
		Assert.Equal(new Vector3(-2, 0, 0), level.box1.transform.position);
		Escape();
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void ARopeLevelBoxMovesAsideWhenTapped() {
		Level1 level = Scenes.Camera<Level1>();
		level.box2 = Scenes.Sprite("box2", -4, 0);
		level.box5 = Scenes.Sprite("box5", -2, 0);
		level.box10 = Scenes.Sprite("box10", 0, 0);
		level.box11 = Scenes.Sprite("box11", 2, 0);
		level.box12 = Scenes.Sprite("box12", 4, 0);
		Host.Step();
		Tap("box10");
		Assert.Equal(new Vector3(500, 1500, 0), level.box10.transform.position);
		Assert.Equal(new Vector3(2, 0, 0), level.box11.transform.position);
	}

	[Fact]
	public void ATapOnABulletCutsItsRopeAndATapOnNothingCutsNothing() {
		Level1 level = Scenes.Camera<Level1>();
		// All five box fields share one sprite placed away from the bullets, so only the bullets
		// can be hit.
		level.box2 = level.box5 = level.box10 = level.box11 = level.box12 = Scenes.Sprite("box", 0, -6);
		level.rope = new Uni2DSprite[3];
		for (int i = 0; i < 3; i++) {
			level.rope[i] = Scenes.Sprite("rope" + i, -3 + 3 * i, 4, null, false);
			level.rope[i].gameObject.AddComponent<HingeJoint>();
			// Each bullet's tag number is its rope index plus 3, so tapping bullet4 should cut
			// rope 1 only. The untouched ropes keep Unity's default infinite break force.
			Scenes.Sprite("bullet" + (i + 3), -3 + 3 * i, 0).tag = "Sprite_bullet" + (i + 3);
		}
		level.gameObject.AddComponent<LibSlash>().level1 = level;
		Host.Step();
		// This touch lands on empty space and must cut nothing.
		Player.Touch(TouchPhase.Began, new Vector2(5, 5));
		Player.Touch(TouchPhase.Began, Find("bullet4"));
		Assert.Equal(float.PositiveInfinity, level.rope[0].hingeJoint.breakForce);
		Assert.Equal(1, level.rope[1].hingeJoint.breakForce);
		Assert.Equal(float.PositiveInfinity, level.rope[2].hingeJoint.breakForce);
	}

	[Fact]
	public void SlashMovesItsMarkerOnlyOnAHitOutsideTheHud() {
		slash cutter = Scenes.Camera<slash>();
		cutter.balok = Scenes.Sprite("Sprite_balokc", 0, 4, null, false);
		Scenes.Sprite("hud", -4, 0).gameObject.layer = LayerMask.NameToLayer("ForegroundHUD");
		Scenes.Sprite("rope", 4, 0);
		Host.Step();
		// A hit on an object in the ForegroundHUD layer must leave the marker where it is.
		Player.Touch(TouchPhase.Moved, Find("hud"));
		Assert.Equal(new Vector3(0, 4, 0), cutter.balok.transform.position);
		Player.Touch(TouchPhase.Moved, Find("rope"));
		Assert.Equal(new Vector3(100, 100, -1), cutter.balok.transform.position);
	}
}
