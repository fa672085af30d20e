// Stand-in for the engine's player loop, driven by the program that hosts the game (the example
// or the tests): it builds scenes through registered builders, feeds input, reports contacts and
// steps frames. What the game leaves for the host to read (one-shot sounds, opened pages, quit)
// is kept here.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {

	public static class Host {
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		private static readonly List<(GameObject, GameObject)> contacts = new List<(GameObject, GameObject)>();
		private static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		internal static int pendingLoad = -1;

		/// <summary>Builds a scene's objects when it loads, by scene name.</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static readonly List<string> sounds = new List<string>();
		public static readonly List<string> openedUrls = new List<string>();
		public static bool quitRequested;

		/// <summary>A fresh start: no objects, time 0 at scale 1, a 1280x800 screen, no saved data, no input.</summary>
		public static void Reset() {
			objects.Clear();
			destroyQueue.Clear();
			contacts.Clear();
			pendingLoad = -1;
			sounds.Clear();
			openedUrls.Clear();
			quitRequested = false;
			Application.loadedLevel = -1;
			Time.time = Time.deltaTime = Time.timeSinceLevelLoad = 0;
			Time.timeScale = 1;
			Screen.SetResolution(1280, 800, true);
			PlayerPrefs.DeleteAll();
			Input.keys.Clear();
			Input.mouseHeld = false;
			ClearFrameInput();
		}

		/// <summary>Loads a scene at once, as the engine loads its first scene.</summary>
		public static void Load(string scene) {
			Application.LoadLevel(scene);
			EndFrame();
		}

		/// <summary>Takes a prefab out of the scene: it is an asset that Instantiate copies.</summary>
		public static GameObject Asset(GameObject prefab) {
			objects.Remove(prefab);
			return prefab;
		}

		public static Vector2 ScreenPoint(Vector3 world) {
			return Camera.main.WorldToScreen(world);
		}

		/// <summary>A touch for the next frame.</summary>
		public static void Touch(TouchPhase phase, Vector2 screen) {
			Input.touchList.Add(new Touch { phase = phase, position = screen });
		}

		/// <summary>Presses or releases the mouse button for the next frame; a press is held until released.</summary>
		public static void Mouse(bool held, Vector2 screen) {
			Input.mouseDown = held && !Input.mouseHeld;
			Input.mouseUp = !held && Input.mouseHeld;
			Input.mouseHeld = held;
			Input.mousePosition = screen;
		}

		public static void Key(KeyCode key, bool held) {
			if (held) Input.keys.Add(key);
			else Input.keys.Remove(key);
		}

		/// <summary>Two bodies touch: both get OnCollisionEnter in the next frame's physics step.</summary>
		public static void Collide(GameObject a, GameObject b) {
			contacts.Add((a, b));
		}

		/// <summary>One frame of the given length, scaled by Time.timeScale.</summary>
		public static void Step(float seconds = 1 / 60f) {
			float dt = seconds * Time.timeScale;
			Time.deltaTime = dt;
			Time.time += dt;
			Time.timeSinceLevelLoad += dt;
			foreach (MonoBehaviour b in Behaviours()) {
				if (b.awoken) continue;
				b.awoken = true;
				Send(b, "Awake");
				Send(b, "OnEnable");
			}
			foreach (MonoBehaviour b in Behaviours()) {
				if (b.started) continue;
				b.started = true;
				Send(b, "Start");
			}
			if (dt > 0) {
				foreach (MonoBehaviour b in Behaviours()) Send(b, "FixedUpdate");
			}
			foreach ((GameObject a, GameObject b) in contacts.ToArray()) {
				foreach (MonoBehaviour m in Behaviours(a)) Send(m, "OnCollisionEnter", new Collision(b));
				foreach (MonoBehaviour m in Behaviours(b)) Send(m, "OnCollisionEnter", new Collision(a));
			}
			contacts.Clear();
			foreach (MonoBehaviour b in Behaviours()) Send(b, "Update");
			EndFrame();
		}

		public static void Run(float seconds, float step = 1 / 60f) {
			for (float t = 0; t < seconds - step / 2; t += step) Step(step);
		}

		private static MonoBehaviour[] Behaviours(GameObject go) {
			return go.components.FindAll(c => c is MonoBehaviour).ConvertAll(c => (MonoBehaviour)c).ToArray();
		}

		private static List<MonoBehaviour> Behaviours() {
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray()) all.AddRange(Behaviours(go));
			return all;
		}

		private static void Send(MonoBehaviour b, string message, object argument = null) {
			if (b.destroyed || b.gameObject.destroyed) return;
			MethodInfo method = Message(b.GetType(), message);
			if (method == null) return;
			try {
				method.Invoke(b, argument == null ? null : new[] { argument });
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		private static MethodInfo Message(Type type, string message) {
			if (messages.TryGetValue((type, message), out MethodInfo found)) return found;
			for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType) {
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					ParameterInfo[] p = m.GetParameters();
					bool fits = message == "OnCollisionEnter" ? p.Length == 1 && p[0].ParameterType == typeof(Collision) : p.Length == 0;
					if (m.Name == message && fits) found = m;
				}
			}
			return messages[(type, message)] = found;
		}

		private static void EndFrame() {
			foreach (Object obj in destroyQueue.ToArray()) Remove(obj);
			destroyQueue.Clear();
			if (pendingLoad >= 0) {
				int index = pendingLoad;
				pendingLoad = -1;
				foreach (GameObject go in objects.ToArray()) {
					if (!go.root.kept) Remove(go);
				}
				Application.loadedLevel = index;
				Time.timeSinceLevelLoad = 0;
				if (scenes.TryGetValue(Application.loadedLevelName, out Action build)) build();
			}
			ClearFrameInput();
		}

		private static void Remove(Object obj) {
			obj.destroyed = true;
			if (obj is Component c) {
				c.gameObject.components.Remove(c);
			} else if (obj is GameObject go) {
				objects.Remove(go);
				foreach (Component part in go.components) part.destroyed = true;
				for (int i = 0; i < go.transform.childCount; i++) Remove(go.transform.GetChild(i).gameObject);
			}
		}

		private static void ClearFrameInput() {
			Input.touchList.Clear();
			Input.mouseDown = Input.mouseUp = false;
		}
	}
}
