using System;
using UnityEngine;

/// <summary>
/// The start: does the engine's part for the game's main path and plays it as a player would, from
/// the splash to a won Level1 and back to the map. All that happens is the game's own classes at work.
/// </summary>
public static class Program {
	private static string scene = "";

	public static int Main() {
		Scenes.Register();
		Host.Load("SceneSplash");
		Watch();
		// The logo's clip slides it off to the left; the host moves what a clip would move.
		GameObject gits = GameObject.Find("gits");
		while (Application.loadedLevelName == "SceneSplash") {
			gits.transform.Translate(Vector3.left * 0.5f);
			Frame();
		}
		Frame();
		Console.WriteLine("  music playing: " + GameObject.Find("ClipBGMain").GetComponent<AudioSource>().isPlaying);

		Player.Tap(GameObject.Find("btnPlay"));
		Frame();
		ShowMap();

		Player.Tap(GameObject.Find("btnLevel1"));
		Frame();
		for (int i = 1; i <= 7; i++) {
			if (GameObject.Find("msgInfo" + i).renderer.enabled) Console.WriteLine("  tip shown: msgInfo" + i);
		}
		while (Application.loadedLevelName == "SceneLoading") Frame();
		Frame();
		Console.WriteLine("  target: " + GameObject.Find("TextTarget").GetComponent<OTTextSprite>().text);

		GameObject crate = GameObject.Find("Sprite_kardus");
		Player.Tap(crate);
		for (int i = 0; i < 10; i++) Frame();
		Console.WriteLine("  crate tapped: " + GameObject.Find("TextCurrent").GetComponent<OTTextSprite>().text + ", crate now at " + crate.transform.position);
		// The freed rubbish falls into the bins below it.
		Host.Collide(GameObject.Find("Sprite_Organik"), GameObject.Find("Sprite_CollsOrganik"));
		Host.Collide(GameObject.Find("Sprite_Anorganik"), GameObject.Find("Sprite_CollsAnorganik"));
		Frame();
		Frame();
		int stars = 0;
		foreach (string star in new[] { "star1", "star2", "star3" }) {
			if (GameObject.Find(star).renderer.enabled) stars++;
		}
		Console.WriteLine("  level finished: " + Gameplay.isGameFinish + ", stars shown: " + stars + ", finish panel at " + GameObject.Find("PanelFinish").transform.position);
		Console.WriteLine("  saved: s1=" + PlayerPrefs.GetInt("s1") + " level=" + PlayerPrefs.GetInt("level"));

		Player.Tap(GameObject.Find("btnMap"));
		Frame();
		ShowMap();
		bool done = Application.loadedLevelName == "Map" && PlayerPrefs.GetInt("s1") == 3 && GameObject.Find("btnLevel2").collider.enabled;
		return done ? 0 : 1;
	}

	private static void Frame() {
		Host.Step();
		Watch();
	}

	private static void Watch() {
		if (Application.loadedLevelName == scene) return;
		scene = Application.loadedLevelName;
		Console.WriteLine("== " + scene);
	}

	private static void ShowMap() {
		Watch();
		for (int i = 1; i <= 24; i++) {
			GameObject level = GameObject.Find("btnLevel" + i);
			if (!level.collider.enabled) {
				Console.WriteLine("  levels " + i + "-24: locked");
				break;
			}
			int stars = 0;
			foreach (Renderer star in GameObject.Find("Stars" + i).GetComponentsInChildren<Renderer>()) {
				if (star.enabled) stars++;
			}
			Console.WriteLine("  level " + i + ": open, " + stars + " stars");
		}
	}
}
