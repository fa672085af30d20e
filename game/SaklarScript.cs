/*
 * On the first collision with the object named "Sprite_tennis", plays the switch sound if enabled,
 * then the switch and drill animations; isContact stops repeats.
 */
using UnityEngine;

public class SaklarScript : MonoBehaviour {
	public Uni2DSprite saklar;
	public AnimationClip animDrill;
	public GameObject drill;
	private  bool isContact;

	public void OnCollisionEnter (Collision collision) {
		if(!isContact && collision.gameObject.name == "Sprite_tennis"){
			if(EventBtnSound.isSoundPlay){
				audio.Play ();
			}
			saklar.spriteAnimation.Play();
			drill.animation.Play();
			isContact = true;

		}
	}
}
