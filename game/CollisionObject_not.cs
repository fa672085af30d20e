/*
 * Bin-side check that sets a static success flag only when a bin collider is hit by its matching
 * trash sprite; mismatches set nothing.
 */
using UnityEngine;

public class CollisionObject_not : MonoBehaviour {
	public static bool isOrganikTrashed;
	public static bool isAnorganikTrashed;
	
	public void OnCollisionEnter(Collision collision){
		if(this.name == "Sprite_CollsOrganik" && collision.gameObject.name == "Sprite_Organik"){
			isOrganikTrashed = true;
		}
		
		if(this.name == "Sprite_CollsAnorganik" && collision.gameObject.name == "Sprite_Anorganik"){
			isAnorganikTrashed = true;
		}
	}
}
