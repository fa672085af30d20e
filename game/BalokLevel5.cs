/*
 * Breaks a sprite on touch: each tap counts in GLevel1.currentTapped, spends one move of the
 * current level and lets the linked balok fall under physics.
 */
using UnityEngine;

public class BalokLevel5 : MonoBehaviour {
	private Uni2DSprite uni2DSprite;
	public Uni2DSprite balok;
	public AudioSource bgkardus;
	// Use this for initialization
	void Start () {
		uni2DSprite=GetComponent<Uni2DSprite>();
	}
	
	// Update is called once per frame
	void Update () {
		if(TouchObjectEvent.touchObjectBegan(this.gameObject)){
			GLevel1.currentTapped++;
			// Moves are indexed by scene index minus one, so in scene 3 this spends entry 2.
			GLevel1.maxMoveLevels[Application.loadedLevel-1]--;
			if(EventBtnSound.isSoundPlay){
				AudioSource.PlayClipAtPoint(bgkardus.clip,transform.position);
			}
			
			balok.rigidbody.isKinematic=false;
			uni2DSprite.collider.isTrigger = true;
			uni2DSprite.spriteAnimation.Play();
		}
		
		// Once the animation reaches frame 1, the sprite is moved to fixed coordinates and its
		// animation stopped.
		if(uni2DSprite.spriteAnimation.FrameIndex==1){
			uni2DSprite.transform.position=new Vector3(1500,1500,0);
			uni2DSprite.spriteAnimation.Stop(true);
		}
	}
}
