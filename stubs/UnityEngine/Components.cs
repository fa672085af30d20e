// Stand-in for the engine's built-in components (Camera, Renderer, Collider, Rigidbody, HingeJoint,
// TextMesh, AudioSource, Animation) and their assets: state only, no drawing, sound or physics.
namespace UnityEngine {

	public class Camera : Component {
		public float orthographicSize = 5;

		/// <summary>The camera tagged MainCamera.</summary>
		public static Camera main {
			get {
				foreach (GameObject go in Host.objects) {
					if (go.tag == "MainCamera" && go.camera) return go.camera;
				}
				return null;
			}
		}

		/// <summary>Orthographic: a ray along +z from the world point under the screen point.</summary>
		public Ray ScreenPointToRay(Vector3 position) {
			float height = orthographicSize, width = height * Screen.width / Screen.height;
			Vector3 p = transform.position;
			return new Ray(new Vector3(p.x + (position.x / Screen.width * 2 - 1) * width,
				p.y + (position.y / Screen.height * 2 - 1) * height, p.z), Vector3.forward);
		}

		internal Vector2 WorldToScreen(Vector3 world) {
			float height = orthographicSize, width = height * Screen.width / Screen.height;
			Vector3 p = transform.position;
			return new Vector2(((world.x - p.x) / width + 1) / 2 * Screen.width, ((world.y - p.y) / height + 1) / 2 * Screen.height);
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class PhysicMaterial : Object {
		public float dynamicFriction = 0.6f, staticFriction = 0.6f, bounciness;
	}

	/// <summary>A box of size x the object's scale around its position, for raycasts.</summary>
	public class Collider : Component {
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 size = Vector3.one;
		public PhysicMaterial material = new PhysicMaterial();

		internal override Component CopyFor(GameObject go) {
			Collider copy = (Collider)base.CopyFor(go);
			copy.material = new PhysicMaterial { dynamicFriction = material.dynamicFriction,
				staticFriction = material.staticFriction, bounciness = material.bounciness };
			return copy;
		}
	}

	public class Rigidbody : Component {
		public bool isKinematic;
	}

	public class HingeJoint : Component {
		public float breakForce = float.PositiveInfinity;
	}

	public class TextMesh : Component {
		public string text;
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool mute;
		public float volume = 1;
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = true;
		}

		/// <summary>A one-shot sound: Host.sounds records the clip's name.</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) {
			Host.sounds.Add(clip.name);
		}
	}

	/// <summary>Clips carry no curves: the host moves what a clip would move.</summary>
	public class AnimationClip : Object {
		public float length = 1;
	}

	public class Animation : Component {
		public AnimationClip clip;
		private float startTime = float.NegativeInfinity;

		/// <summary>Playing for the clip's length from the last Play.</summary>
		public bool isPlaying {
			get { return clip != null && Time.time - startTime < clip.length; }
		}

		public bool Play() {
			startTime = Time.time;
			return clip != null;
		}
	}
}
