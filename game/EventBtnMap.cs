/*
 * Map button with the same press, drag-off and release handling as the other buttons; release
 * undoes pause and loads the Map scene.
 */
using UnityEngine;

public class EventBtnMap : MonoBehaviour {
	private Uni2DSprite uni2DSprite;
	public AudioSource clipButton;
	public static bool isMapLoad;
	private bool isTouchBeganMapToEnded;
	
	// Use this for initialization
	void Start () {
		// Cleared whenever the button starts; release sets it true just before the Map scene
		// loads.
		isMapLoad=false;
		uni2DSprite = GetComponent<Uni2DSprite>();//mengambil component Uni2DSprite
	}
	
	// Update is called once per frame
	void Update () {
		if(TouchObjectEvent.touchObjectBegan(this.gameObject)){	
			if(EventBtnSound.isSoundPlay) {
				AudioSource.PlayClipAtPoint(clipButton.clip, transform.position);
			}
			uni2DSprite.VertexColor = new Color32(155,219,6,255);
			isTouchBeganMapToEnded=true;
		}
		
		if(TouchObjectEvent.touchObjectMoved(this.gameObject)){
			if(TouchObjectEvent.posObjX<this.transform.position.x-(0.5) ||
				TouchObjectEvent.posObjX>this.transform.position.x+(0.5) ||
				TouchObjectEvent.posObjY<this.transform.position.y-(0.5) ||
				TouchObjectEvent.posObjY>this.transform.position.y+(0.5)){ 
				uni2DSprite.VertexColor = new Color32(255,255,255,255);
			}
		}
		
		if(TouchObjectEvent.touchObjectEnded(this.gameObject) && isTouchBeganMapToEnded){
			isTouchBeganMapToEnded=false;	
			uni2DSprite.VertexColor = new Color32(255,255,255,255);
			isMapLoad=true;	
			// Restores normal time and clears the pause flag so the Map scene does not start
			// paused.
			Time.timeScale=1;
			Gameplay.isPaused=false;
			// An object named ClipBGGameplay must exist here, or Find returns null and this line
			// throws.
			Object.Destroy(GameObject.Find("ClipBGGameplay").GetComponent<AudioSource>());
			Application.LoadLevel("Map");
		}
	}
}
