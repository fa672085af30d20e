/*
 * Next-level button with the shared press handling; release clears the restart and finish flags,
 * then either goes to the Map scene or loads the following scene index.
 */
using UnityEngine;

public class EventBtnNext : MonoBehaviour {
	private Uni2DSprite uni2DSprite;
	public AudioSource clipButton;
	/// <summary>
	/// Remembers that the touch began here, so a touch that only ends on the button is ignored.
	/// </summary>
	private bool isTouchBeganNextToEnded;
	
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
			isTouchBeganNextToEnded=true;
		}
		
		if(TouchObjectEvent.touchObjectMoved(this.gameObject)){
			if(TouchObjectEvent.posObjX<this.transform.position.x-(0.5) ||
				TouchObjectEvent.posObjX>this.transform.position.x+(0.5) ||
				TouchObjectEvent.posObjY<this.transform.position.y-(0.5) ||
				TouchObjectEvent.posObjY>this.transform.position.y+(0.5)){ 
				uni2DSprite.VertexColor = new Color32(255,255,255,255);
			}
		}
		
		if(TouchObjectEvent.touchObjectEnded(this.gameObject) && isTouchBeganNextToEnded){
			isTouchBeganNextToEnded=false;			
			uni2DSprite.VertexColor = new Color32(255,255,255,255);
			Gameplay.isRestart=false;
			Gameplay.isGameFinish=false;
			// Scene index 24 returns to the map instead of advancing.
			if(Application.loadedLevel==24){
				EventBtnMap.isMapLoad=true;
				Object.Destroy(GameObject.Find("ClipBGGameplay").GetComponent<AudioSource>());
				Application.LoadLevel("Map");
			}
			else if(Application.loadedLevel<Application.levelCount){
				ScriptLoading.level++;
				Application.LoadLevel(Application.loadedLevel+1);
			}
		}
	}
}
