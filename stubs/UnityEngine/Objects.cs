// Stand-in for the engine's object model (UnityEngine.Object, GameObject, Component, Transform,
// MonoBehaviour): only what the game's scripts use. Host.Step runs the scripts' messages.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		private string objectName;
		internal bool destroyed;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>A destroyed or missing object tests false.</summary>
		public static implicit operator bool(Object obj) {
			return obj is not null && !obj.destroyed;
		}

		/// <summary>Takes effect at the end of the frame; a null is nothing to destroy.</summary>
		public static void Destroy(Object obj) {
			if (obj is not null) Host.destroyQueue.Add(obj);
		}

		/// <summary>The object (or the component's object) and its children outlive the next loads.</summary>
		public static void DontDestroyOnLoad(Object target) {
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject clone = source.Clone(null);
			clone.transform.position = position;
			return original is Component c ? clone.GetComponent(c.GetType()) : clone;
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; }

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public GameObject gameObject {
			get { return this; }
		}

		public T AddComponent<T>() where T : Component, new() {
			return (T)Attach(new T());
		}

		internal Component Attach(Component component) {
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : class {
			return GetComponent(typeof(T)) as T;
		}

		public Component GetComponent(Type type) {
			return components.Find(c => type.IsInstanceOfType(c));
		}

		/// <summary>This object first, then its children depth first.</summary>
		public T GetComponentInChildren<T>() where T : class {
			T[] found = GetComponentsInChildren<T>();
			return found.Length > 0 ? found[0] : null;
		}

		public T[] GetComponentsInChildren<T>() where T : class {
			List<T> found = new List<T>();
			Collect(this, found);
			return found.ToArray();
		}

		private static void Collect<T>(GameObject go, List<T> found) where T : class {
			foreach (Component c in go.components) {
				if (c is T t) found.Add(t);
			}
			for (int i = 0; i < go.transform.childCount; i++) {
				Collect(go.transform.GetChild(i).gameObject, found);
			}
		}

		/// <summary>
		/// A live object of that name, or null. The engine guarantees no order among objects of one
		/// name; here those kept through loads come before the scene's own, newest first within each,
		/// as the scripts look up by name the music they keep.
		/// </summary>
		public static GameObject Find(string name) {
			GameObject own = null;
			for (int i = Host.objects.Count - 1; i >= 0; i--) {
				GameObject go = Host.objects[i];
				if (go.name != name) continue;
				if (go.root.kept) return go;
				own = own ?? go;
			}
			return own;
		}

		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public HingeJoint hingeJoint { get { return GetComponent<HingeJoint>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }

		internal GameObject Clone(Transform parent) {
			GameObject clone = new GameObject(name + "(Clone)");
			clone.tag = tag;
			clone.layer = layer;
			clone.transform.parent = parent;
			clone.transform.localPosition = transform.localPosition;
			clone.transform.localScale = transform.localScale;
			clone.transform.eulerAngles = transform.eulerAngles;
			foreach (Component c in components) {
				if (c is not Transform) clone.Attach(c.CopyFor(clone));
			}
			for (int i = 0; i < transform.childCount; i++) {
				transform.GetChild(i).gameObject.Clone(clone.transform);
			}
			return clone;
		}

		internal GameObject root {
			get { return transform.parent == null ? this : transform.parent.gameObject.root; }
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag {
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() where T : class { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() where T : class { return gameObject.GetComponentsInChildren<T>(); }

		public Collider collider { get { return gameObject.collider; } }
		public Renderer renderer { get { return gameObject.renderer; } }
		public Animation animation { get { return gameObject.animation; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public HingeJoint hingeJoint { get { return gameObject.hingeJoint; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Camera camera { get { return gameObject.camera; } }

		/// <summary>A copy of this component for a clone; components holding objects of their own copy them too.</summary>
		internal virtual Component CopyFor(GameObject go) {
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = go;
			return copy;
		}
	}

	/// <summary>Positions without rotation: world = parent position + parent scale x local.</summary>
	public class Transform : Component {
		private Transform parentTransform;
		private readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Vector3 eulerAngles;

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + Vector3.Scale(parent.lossyScale, localPosition); }
			set {
				if (parent == null) {
					localPosition = value;
					return;
				}
				Vector3 s = parent.lossyScale, d = value - parent.position;
				localPosition = new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
			}
		}

		public Vector3 lossyScale {
			get { return parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); }
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index) {
			return children[index];
		}

		public void Translate(Vector3 translation) {
			position += translation;
		}
	}

	/// <summary>Its messages (Awake, OnEnable, Start, FixedUpdate, Update, OnCollisionEnter) are found by name.</summary>
	public class MonoBehaviour : Component {
		internal bool awoken, started;

		public static void print(object message) {
			Debug.Log(message);
		}

		internal override Component CopyFor(GameObject go) {
			MonoBehaviour copy = (MonoBehaviour)base.CopyFor(go);
			copy.awoken = copy.started = false;
			return copy;
		}
	}
}
