using UnityEngine;

/// <summary>A player's finger on the stand-in engine: each touch is one frame.</summary>
public static class Player {
	public static void Touch(TouchPhase phase, GameObject target) {
		Touch(phase, Host.ScreenPoint(target.transform.position));
	}

	public static void Touch(TouchPhase phase, Vector2 screen) {
		Host.Touch(phase, screen);
		Host.Step();
	}

	/// <summary>A press then a release on the object, at the same place even when the press loads another scene.</summary>
	public static void Tap(GameObject target) {
		Vector2 screen = Host.ScreenPoint(target.transform.position);
		Touch(TouchPhase.Began, screen);
		Touch(TouchPhase.Ended, screen);
	}
}
