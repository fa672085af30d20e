/*
 * Menu button using the shared press, drag-off and release pattern. Release undoes pause, resets
 * static flags kept by other screens, drops the gameplay music source and loads MainMenuScene.
 */
using UnityEngine;

public class EventBtnMenu : MonoBehaviour {
	private Uni2DSprite uni2DSprite;
	public AudioSource clipButton;
	private bool isTouchBeganMenuToEnded;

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
			isTouchBeganMenuToEnded=true;
		}
		
		if(TouchObjectEvent.touchObjectMoved(this.gameObject)){
			// Each axis is checked against a 0.5-unit half-width around the button centre; a
			// button at x=2 and a touch at x=2.6 fall outside, so the tint is dropped.
			if(TouchObjectEvent.posObjX<this.transform.position.x-(0.5) ||
				TouchObjectEvent.posObjX>this.transform.position.x+(0.5) ||
				TouchObjectEvent.posObjY<this.transform.position.y-(0.5) ||
				TouchObjectEvent.posObjY>this.transform.position.y+(0.5)){ 
				uni2DSprite.VertexColor = new Color32(255,255,255,255);
			}
		}
		
		if(TouchObjectEvent.touchObjectEnded(this.gameObject) && isTouchBeganMenuToEnded){
			isTouchBeganMenuToEnded=false;	
			uni2DSprite.VertexColor = new Color32(255,255,255,255);
			Time.timeScale=1;
			Gameplay.isPaused=false;
			EventBtnMap.isMapLoad=false;
			MapLevel.isMapEscape=false;
			ScriptHelp.isHelpQuit=false;
			SceneCredit.isCreaditQuit=false;
			BtnHomeInfinity.isHomeInfonity=false;
			Object.Destroy(GameObject.Find("ClipBGGameplay").GetComponent<AudioSource>());
			Application.LoadLevel("MainMenuScene");
		}
	}
}
