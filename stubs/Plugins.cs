// Replacements and stand-ins for the game's outside plug-ins: the sprite plug-in's Uni2DSprite
// and the text-sprite plug-in's OTTextSprite (working replacements), and plain stand-ins of the
// ad, analytics and sign-in services, which show nothing, send nothing and sign nobody in.
using UnityEngine;

/// <summary>A sprite with a tint and a frame animation that advances in the sprite's own Update.</summary>
public class Uni2DSprite : MonoBehaviour {
	public Color32 VertexColor = new Color32(255, 255, 255, 255);
	public Uni2DSpriteAnimation spriteAnimation = new Uni2DSpriteAnimation();

	void Update() {
		spriteAnimation.Advance(Time.deltaTime);
	}

	internal override Component CopyFor(GameObject go) {
		Uni2DSprite copy = (Uni2DSprite)base.CopyFor(go);
		copy.spriteAnimation = new Uni2DSpriteAnimation { frameCount = spriteAnimation.frameCount, frameRate = spriteAnimation.frameRate };
		return copy;
	}
}

/// <summary>Plays its frames once from frame 0 at frameRate frames a second, stopping after the last.</summary>
public class Uni2DSpriteAnimation {
	public int frameCount = 2;
	public float frameRate = 12;
	private int frame;
	private float frameTime;

	public bool IsPlaying { get; private set; }

	/// <summary>Setting a frame starts its time anew.</summary>
	public int FrameIndex {
		get { return frame; }
		set { frame = value; frameTime = 0; }
	}

	public void Play() {
		FrameIndex = 0;
		IsPlaying = true;
	}

	public void Stop(bool resetToFirstFrame) {
		IsPlaying = false;
		if (resetToFirstFrame) FrameIndex = 0;
	}

	internal void Advance(float deltaTime) {
		if (!IsPlaying) return;
		frameTime += deltaTime;
		while (IsPlaying && frameTime >= 1 / frameRate) {
			frameTime -= 1 / frameRate;
			if (frame + 1 < frameCount) frame++;
			else IsPlaying = false;
		}
	}
}

public class OTTextSprite : MonoBehaviour {
	public string text;
	public bool visible = true;
}

public static class AdMobPlugin {
	public static bool bannerShown { get; private set; }

	public static void ShowBannerView() { bannerShown = true; }
	public static void HideBannerView() { bannerShown = false; }
}

/// <summary>No analytics object is in any scene, so instance stays null.</summary>
public class GoogleAnalytics : MonoBehaviour {
	public static GoogleAnalytics instance;

	public void LogScreen(string title) {
	}
}

public static class FacebookAndroid {
	public static void logout() {
	}

	/// <summary>Nobody signs in.</summary>
	public static bool isSessionValid() {
		return false;
	}
}

namespace Chartboost {
	public static class CBBinding {
		public static void init() {
		}

		public static void showInterstitial(string location) {
		}
	}
}
