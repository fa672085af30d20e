/*
 * Breakable sprite: while the game is not paused, a tap counts in GLevel1.currentTapped, spends
 * one move, plays the crash sound if sound is on and runs the break animation.
 */
using UnityEngine;

public class EventCrash : MonoBehaviour {
	private Uni2DSprite uni2DSprite;
	public AudioSource bgkardus;
	private OTTextSprite textCircle;
	private Uni2DSprite circle;
	
	// Use this for initialization
	void Start () {
		uni2DSprite=GetComponent<Uni2DSprite>();
	}
	
	// Update is called once per frame
	void Update () {
		if(!Gameplay.isPaused){
			if(TouchObjectEvent.touchObjectBegan(this.gameObject)){
				// Level1 also hides its TextCircle text and Sprite_circle sprite on a tap; both
				// objects must exist in that scene.
				if(Application.loadedLevelName=="Level1"){
					textCircle = GameObject.Find("TextCircle").GetComponent<OTTextSprite>();
					circle=GameObject.Find("Sprite_circle").GetComponent<Uni2DSprite>();
					textCircle.visible=false;
					circle.renderer.enabled=false;
				}
				GLevel1.currentTapped++;//hitung tap
				if(EventBtnSound.isSoundPlay){//bunyi crash
					AudioSource.PlayClipAtPoint(bgkardus.clip,transform.position);
				}
				hitungMove(Application.loadedLevel-1);
				uni2DSprite.collider.isTrigger = true;
				uni2DSprite.spriteAnimation.Play();
			}
			
			if(uni2DSprite.spriteAnimation.FrameIndex==1){
				uni2DSprite.transform.position=new Vector3(1500,1500,0);
				uni2DSprite.spriteAnimation.Stop(true);
			}
		}
	}
	
	/// <summary>
	/// Decrements the move count at the given index; the caller passes scene index minus one.
	/// </summary>
	void hitungMove(int level){
		GLevel1.maxMoveLevels[level]--;
	}
}
