// Stand-in for the engine's runtime services: scene loading by the build order, time, screen,
// input as the host sets it, saved preferences in memory, and the console log.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	/// <summary>A class, not a static class: a script declares a field of it.</summary>
	public class Application {
		/// <summary>The game's build settings, the one list of scenes and their build indexes.</summary>
		internal static readonly string[] scenes = BuildOrder();

		private static string[] BuildOrder() {
			List<string> order = new List<string> { "SceneSplash" };
			for (int i = 1; i <= 24; i++) order.Add("Level" + i);
			order.AddRange(new[] { "MainMenuScene", "Map", "SceneLoading", "SceneHelp", "SceneCredit", "Inifinity Dum",
				"LevelEasy0", "LevelEasy1", "LevelEasy2" });
			return order.ToArray();
		}

		public static int loadedLevel { get; internal set; } = -1;
		public static string loadedLevelName { get { return loadedLevel < 0 ? "" : scenes[loadedLevel]; } }
		public static int levelCount { get { return scenes.Length; } }

		/// <summary>Loads at the end of the frame; a scene outside the build order is refused.</summary>
		public static void LoadLevel(string name) {
			int index = Array.IndexOf(scenes, name);
			if (index < 0) Debug.Log("Level '" + name + "' is not in the build settings");
			else LoadLevel(index);
		}

		public static void LoadLevel(int index) {
			Host.pendingLoad = index;
		}

		public static void OpenURL(string url) {
			Host.openedUrls.Add(url);
		}

		public static void Quit() {
			Host.quitRequested = true;
		}
	}

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class Screen {
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 800;
		public static int sleepTimeout { get; set; }

		public static Resolution currentResolution {
			get { return new Resolution { width = width, height = height }; }
		}

		public static void SetResolution(int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Input {
		internal static readonly List<Touch> touchList = new List<Touch>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static bool mouseHeld, mouseDown, mouseUp;

		public static Vector3 mousePosition { get; internal set; }
		public static Touch[] touches { get { return touchList.ToArray(); } }
		public static int touchCount { get { return touchList.Count; } }

		public static Touch GetTouch(int index) { return touchList[index]; }
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
	}

	public static class PlayerPrefs {
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) {
			return ints.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value) { ints[key] = value; }
		public static bool HasKey(string key) { return ints.ContainsKey(key); }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}
}
