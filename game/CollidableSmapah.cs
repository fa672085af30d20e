/*
 * Sets shared static flags when a trash sprite lands. Sprite_Organik or Sprite_Anorganik hitting
 * its matching bin marks success, and hitting the other bin marks failure. Contact with Floor by
 * any object carrying this script clears both successes and marks failure.
 */
using UnityEngine;

public class CollidableSmapah : MonoBehaviour {

	public static bool isOrganikTrashed;
	public static bool isAnorganikTrashed;
	public static bool isFailed;

	public void OnCollisionEnter(Collision collision){
		if(this.name=="Sprite_Organik"){
			if(collision.gameObject.name=="Sprite_CollsOrganik"){
				isOrganikTrashed=true;
			}
			if(collision.gameObject.name=="Sprite_CollsAnorganik"){
				isFailed=true;
			}
		}

		if(this.name=="Sprite_Anorganik"){
			if(collision.gameObject.name=="Sprite_CollsAnorganik"){
				isAnorganikTrashed=true;
			}
			if(collision.gameObject.name=="Sprite_CollsOrganik"){
				isFailed=true;
			}
		}
		
		if(collision.gameObject.name=="Floor"){
			isAnorganikTrashed=false;
			isOrganikTrashed=false;
			isFailed=true;
		}
	}

}
