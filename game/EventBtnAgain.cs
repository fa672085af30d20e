/*
 * Restart button. A touch that begins on it tints it and plays the click sound if sound is on, and
 * dragging more than 0.5 units away clears the tint. Releasing after a touch that began here
 * resets the shared game flags, opens both gates and reloads the current scene.
 */
using UnityEngine;

public class EventBtnAgain : MonoBehaviour {
	private Uni2DSprite uni2DSprite;
	public Gameplay scriptKuis;
	Application application;
	public AudioSource clipButton;
	/// <summary>
	/// Set when a touch begins, so a release only restarts when the touch started on this button.
	/// </summary>
	private bool isTouchBeganAgainToEnded;
	
	// Use this for initialization
	void Start () {
		uni2DSprite = GetComponent<Uni2DSprite>();//mengambil component Uni2DSprite
	}
	
	// Update is called once per frame
	void Update () {
		if(TouchObjectEvent.touchObjectBegan(this.gameObject)){	
			if(EventBtnSound.isSoundPlay) {
				AudioSource.PlayClipAtPoint(clipButton.clip, transform.position);
			}
			uni2DSprite.VertexColor = new Color32(155,219,6,255);
			isTouchBeganAgainToEnded=true;
		}
		
		if(TouchObjectEvent.touchObjectMoved(this.gameObject)){
			if(TouchObjectEvent.posObjX<this.transform.position.x-(0.5) ||
				TouchObjectEvent.posObjX>this.transform.position.x+(0.5) ||
				TouchObjectEvent.posObjY<this.transform.position.y-(0.5) ||
				TouchObjectEvent.posObjY>this.transform.position.y+(0.5)){ 
				uni2DSprite.VertexColor = new Color32(255,255,255,255);
			}
		}
		
		if(TouchObjectEvent.touchObjectEnded(this.gameObject) && isTouchBeganAgainToEnded){
			isTouchBeganAgainToEnded=false;	
			uni2DSprite.VertexColor = new Color32(255,255,255,255);
			// These flags are static and survive the scene reload, so they are cleared before it.
			Gameplay.isGameFinish=false;
			Gameplay.isRestart=false;
			CollidableSmapah.isFailed=false;
			CollidableSmapah.isAnorganikTrashed=false;
			CollidableSmapah.isOrganikTrashed=false;
			scriptKuis.gerbangKanan.animation.clip=scriptKuis.animGerbangKananOpen;
			scriptKuis.gerbangKanan.animation.Play();
			scriptKuis.gerbangKiri.animation.clip=scriptKuis.animGerbangKiriOpen;
			scriptKuis.gerbangKiri.animation.Play();
			Application.LoadLevel(Application.loadedLevelName);
		}
	}
}
