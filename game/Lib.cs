/*
 * Static helpers: touchObject reports whether a touch that began this frame hit a given object,
 * and Vector3_Direction gives the unit vector from one point to another.
 */
using UnityEngine;

public class Lib :MonoBehaviour {
		private static RaycastHit hit;

		public static bool  touchObject(GameObject obj) {
				hit = new RaycastHit ();
				// Only the first touch counts, and only in the frame it begins.
				if (Input.touchCount > 0
						&& Input.GetTouch (0).phase == TouchPhase.Began ) {
						Ray ray = Camera.main.ScreenPointToRay (Input.GetTouch (0).position);
						if (Physics.Raycast (ray, out hit)) {
								// The match is by name, so any object with the same name also
								// returns true.
								if (hit.collider.gameObject.name.Equals (obj.name)) {
										return true;
								}
						}
				} else {
						return false;
				}
				return false;
		}
		public static bool slashObject(GameObject obj){
				return true;
		}

		public static Vector3 Vector3_Direction(Vector3 dari, Vector3 ke) {

				return (ke - dari).normalized;
		}
}
