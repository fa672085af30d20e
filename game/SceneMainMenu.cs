/*
 * Main menu. Start shows the banner, keeps the screen awake, logs the screen, and starts
 * background music kept across scene loads only when no return flag from another scene is set.
 * Update places the sound and more-games buttons by screen aspect ratio. Five buttons use a
 * press-and-release pattern: Began tints the button green and arms its flag, Moved outside a
 * one-unit square around the button restores white, and Ended with the flag armed runs the action.
 * More-games acts on Began alone.
 */
using UnityEngine;

public class SceneMainMenu : MonoBehaviour {
	public Uni2DSprite btnPlay;
	public Uni2DSprite btnHelp;
	public Uni2DSprite btnCredit;
	public Uni2DSprite btnExit;
	public Uni2DSprite btnTimeChallange;
	public Uni2DSprite btnMoreGames;
	public AudioSource clipBGMain;
	public AudioSource clipButton;
	private bool isFBLogin;
	private bool isLoginFB;
	public Uni2DSprite btnSound;
	private static bool isReautorizeFBLogin;

	/// <summary>
	/// Each flag records that a press began on that button; the action needs Ended while the flag
	/// is set, so a touch that starts elsewhere and ends on the button does nothing.
	/// </summary>
	private bool isTouchBeganPlayToEnded=false, isTouchBeganHelpToEnded=false, isTouchBeganCreditToEnded=false,
	isTouchBeganExitToEnded=false, isTouchBeganTimeChallangeToEnded=false;

	// Use this for initialization
	void Start () {
		AdMobPlugin.ShowBannerView();

		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen (Application.loadedLevelName);
		}


		// Each flag is set by another scene on its way back here; the persisted music from the
		// earlier visit is then still playing, so a second copy is not started and the sound
		// setting is not reset to on.
		if(!EventBtnMap.isMapLoad && !MapLevel.isMapEscape && !ScriptHelp.isHelpQuit && !SceneCredit.isCreaditQuit && !BtnHomeInfinity.isHomeInfonity){
			DontDestroyOnLoad(clipBGMain);
			EventBtnSound.isSoundPlay=true;
			clipBGMain.Play();
		}

		// Random.Range with int bounds excludes the maximum, giving 1 to 5; only 2 and 4 are even,
		// so the interstitial is requested here 2 times in 5.
		if(UnityEngine.Random.Range(1, 6) %2 == 0){
			Chartboost.CBBinding.init();
			Chartboost.CBBinding.showInterstitial("default");	
		}

	}

	/// <summary>
	/// Unity calls OnEnable before Start whenever the component is enabled, so this request happens
	/// regardless of the random roll in Start.
	/// </summary>
	void OnEnable(){
		Chartboost.CBBinding.init();
		Chartboost.CBBinding.showInterstitial("default");
	}
	// Update is called once per frame
	void Update () {


		// Uses the physical resolution: 1024x768 gives 1.333 and the narrow layout, 1920x1080
		// gives 1.778 and x positions 12.5 and 8. The first two branches set identical positions.
		float fscreen = (float)Screen.currentResolution.width/Screen.currentResolution.height;
		if(fscreen <= 1.5f){
			btnSound.transform.position=new  Vector3(10.5f,-5.5f,btnSound.transform.position.z);
			btnMoreGames.transform.position=new  Vector3(6f,-5.5f,btnMoreGames.transform.position.z);
		}
		else if(fscreen <= 1.6f){
			btnSound.transform.position=new  Vector3(10.5f,-5.5f,btnSound.transform.position.z);
			btnMoreGames.transform.position=new  Vector3(6f,-5.5f,btnMoreGames.transform.position.z);
		}
		else{
			btnSound.transform.position=new  Vector3(12.5f,-5.5f,btnSound.transform.position.z);
			btnMoreGames.transform.position=new  Vector3(8f,-5.5f,btnMoreGames.transform.position.z);
		}

		if(TouchObjectEvent.touchObjectBegan(btnPlay.gameObject)){
			if(EventBtnSound.isSoundPlay){
				AudioSource.PlayClipAtPoint(clipButton.clip,transform.position);
			}
			// The green tint marks the pressed state until release or a move off the button.
			btnPlay.VertexColor = new Color32(155,219,6,255);
			isTouchBeganPlayToEnded =true;
		}
		if(TouchObjectEvent.touchObjectMoved(btnPlay.gameObject)){
			// Compares the touch position reported by TouchObjectEvent with a 1x1 square centred
			// on the button; leaving it only clears the tint, and the armed flag stays set.
			if(TouchObjectEvent.posObjX < btnPlay.transform.position.x-0.5 || TouchObjectEvent.posObjX > btnPlay.transform.position.x+0.5
			   || TouchObjectEvent.posObjY < btnPlay.transform.position.y-0.5 || TouchObjectEvent.posObjY > btnPlay.transform.position.y+0.5){
				btnPlay.VertexColor = new Color32(255,255,255,255);
			}
		}
		if(TouchObjectEvent.touchObjectEnded(btnPlay.gameObject) && isTouchBeganPlayToEnded){
			isTouchBeganPlayToEnded=false;
			// Cleared so the map scene leaves its own music unstarted while this menu's persisted
			// music plays on.
			EventBtnMap.isMapLoad=false;
			btnPlay.VertexColor = new Color32(255,255,255,255);
			Application.LoadLevel("Map");
		}
		
		if(TouchObjectEvent.touchObjectBegan(btnHelp.gameObject)){
			if(EventBtnSound.isSoundPlay){
				AudioSource.PlayClipAtPoint(clipButton.clip,transform.position);
			}
			btnHelp.VertexColor = new Color32(155,219,6,255);
			isTouchBeganHelpToEnded=true;
		}
		if(TouchObjectEvent.touchObjectMoved(btnHelp.gameObject)){
			if(TouchObjectEvent.posObjX < btnHelp.transform.position.x-0.5 || TouchObjectEvent.posObjX > btnHelp.transform.position.x+0.5
			   || TouchObjectEvent.posObjY < btnHelp.transform.position.y-0.5 || TouchObjectEvent.posObjY > btnHelp.transform.position.y+0.5){
				btnHelp.VertexColor = new Color32(255,255,255,255);
			}
		}
		if(TouchObjectEvent.touchObjectEnded(btnHelp.gameObject)  && isTouchBeganHelpToEnded){
			isTouchBeganHelpToEnded=false;
			btnHelp.VertexColor = new Color32(255,255,255,255);
			Application.LoadLevel("SceneHelp");
		}
		
		if(TouchObjectEvent.touchObjectBegan(btnCredit.gameObject)){
			if(EventBtnSound.isSoundPlay){
				AudioSource.PlayClipAtPoint(clipButton.clip,transform.position);
			}
			btnCredit.VertexColor = new Color32(155,219,6,255);
			isTouchBeganCreditToEnded=true;
		}
		if(TouchObjectEvent.touchObjectMoved(btnCredit.gameObject)){
			if(TouchObjectEvent.posObjX < btnCredit.transform.position.x-0.5 || TouchObjectEvent.posObjX > btnCredit.transform.position.x+0.5
			   || TouchObjectEvent.posObjY < btnCredit.transform.position.y-0.5 || TouchObjectEvent.posObjY > btnCredit.transform.position.y+0.5){
				btnCredit.VertexColor = new Color32(255,255,255,255);
			}
		}
		if(TouchObjectEvent.touchObjectEnded(btnCredit.gameObject)  && isTouchBeganCreditToEnded){
			isTouchBeganCreditToEnded =false;
			btnCredit.VertexColor = new Color32(255,255,255,255);
			Application.LoadLevel("SceneCredit");
			
		}

		if(TouchObjectEvent.touchObjectBegan(btnExit.gameObject)){
			if(EventBtnSound.isSoundPlay){
				AudioSource.PlayClipAtPoint(clipButton.clip,transform.position);
			}
			btnExit.VertexColor = new Color32(155,219,6,255);
			isTouchBeganExitToEnded=true;
		}
		if(TouchObjectEvent.touchObjectMoved(btnExit.gameObject)){
			if(TouchObjectEvent.posObjX < btnExit.transform.position.x-0.5 || TouchObjectEvent.posObjX > btnExit.transform.position.x+0.5
			   || TouchObjectEvent.posObjY < btnExit.transform.position.y-0.5 || TouchObjectEvent.posObjY > btnExit.transform.position.y+0.5){
				btnExit.VertexColor = new Color32(255,255,255,255);
			}
		}
		if(TouchObjectEvent.touchObjectEnded(btnExit.gameObject)  && isTouchBeganExitToEnded){
			isTouchBeganExitToEnded=false;
			btnExit.VertexColor = new Color32(255,255,255,255);
			
			// Application.Quit has no effect in the editor, only in a built player.
			Application.Quit();
			
			
		}
		
		if(TouchObjectEvent.touchObjectBegan(btnTimeChallange.gameObject)){
			if(EventBtnSound.isSoundPlay){
				AudioSource.PlayClipAtPoint(clipButton.clip,transform.position);
			}
			btnTimeChallange.VertexColor = new Color32(155,219,6,255);
			isTouchBeganTimeChallangeToEnded=true;
		}
		if(TouchObjectEvent.touchObjectMoved(btnTimeChallange.gameObject)){
			if(TouchObjectEvent.posObjX < btnTimeChallange.transform.position.x-0.5 || TouchObjectEvent.posObjX > btnTimeChallange.transform.position.x+0.5
			   || TouchObjectEvent.posObjY < btnTimeChallange.transform.position.y-0.5 || TouchObjectEvent.posObjY > btnTimeChallange.transform.position.y+0.5){
				btnTimeChallange.VertexColor = new Color32(255,255,255,255);
			}
		}
		if(TouchObjectEvent.touchObjectEnded(btnTimeChallange.gameObject)  && isTouchBeganTimeChallangeToEnded){
			isTouchBeganTimeChallangeToEnded=false;
			btnTimeChallange.VertexColor = new Color32(255,255,255,255);
			// The scene name must match the build settings entry exactly, including its spelling
			// and space.
			Application.LoadLevel("Inifinity Dum");
			
		}
		
		if(TouchObjectEvent.touchObjectBegan(btnMoreGames.gameObject)){
			if(EventBtnSound.isSoundPlay){
				AudioSource.PlayClipAtPoint(clipButton.clip,transform.position);
			}
			// Opens the developer's store page on the first touch, without the press-and-release
			// check the other buttons use.
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Developer");
			
		}
	}

}
