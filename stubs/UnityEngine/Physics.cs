// Stand-in for the engine's physics queries: raycasts against collider boxes, layers and the
// collision message's argument. Bodies do not move by themselves: the host reports contacts
// with Host.Collide.
using System;

namespace UnityEngine {

	public struct Ray {
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction.normalized;
		}

		public Vector3 GetPoint(float distance) {
			return origin + direction * distance;
		}
	}

	public struct RaycastHit {
		public Collider collider;
	}

	public class Collision {
		public GameObject gameObject { get; }

		internal Collision(GameObject other) {
			gameObject = other;
		}
	}

	public struct LayerMask {
		private static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "",
			"BackgroundHUD", "ForegroundHUD", "FinisherHUD", "Slashable" };
		public int value;

		public static int NameToLayer(string layerName) {
			return Array.IndexOf(names, layerName);
		}

		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
	}

	public static class Physics {
		public const int DefaultRaycastLayers = ~(1 << 2);

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
			return Raycast(ray, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers);
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) {
			return Raycast(ray, out hitInfo, distance, DefaultRaycastLayers);
		}

		/// <summary>The nearest enabled collider on a layer of the mask whose box the ray enters within distance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask) {
			hitInfo = new RaycastHit();
			float nearest = distance;
			foreach (GameObject go in Host.objects) {
				Collider c = go.collider;
				if (!c || !c.enabled || (layerMask & (1 << go.layer)) == 0) continue;
				// Boxes here ignore the object's rotation, whereas Unity's box colliders turn with
				// their transform.
				if (Enter(ray, go.transform.position, Vector3.Scale(c.size, go.transform.lossyScale), out float t) && t <= nearest) {
					nearest = t;
					hitInfo = new RaycastHit { collider = c };
				}
			}
			return hitInfo.collider != null;
		}

		private static bool Enter(Ray ray, Vector3 center, Vector3 size, out float enter) {
			// A ray whose origin lies inside a box hits it at 0 here; Unity's raycasts miss
			// colliders that contain the origin.
			float near = 0, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++) {
				float o = ray.origin[i], d = ray.direction[i], lo = center[i] - Math.Abs(size[i]) / 2, hi = center[i] + Math.Abs(size[i]) / 2;
				if (d == 0) {
					if (o < lo || o > hi) {
						enter = 0;
						return false;
					}
					continue;
				}
				float t1 = (lo - o) / d, t2 = (hi - o) / d;
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			enter = near;
			return near <= far;
		}
	}
}
