/*
 * Credits screen. Start shows the ad banner and logs the screen to analytics. Each frame, any
 * touched logo or credit box plays a click sound when sound is on. Logos open an external page,
 * while boxes start their sprite animation. Once a box's animation reaches frame 1, the box is
 * moved far off-screen, so a tapped box vanishes. Escape sets isCreaditQuit and loads the main
 * menu.
 */
using UnityEngine;

public class SceneCredit : MonoBehaviour {
	public Uni2DSprite boxProd;
	public Uni2DSprite boxGD;
	public Uni2DSprite boxProgrammer;
	public Uni2DSprite boxArtis;
	public Uni2DSprite boxSound;
	public Uni2DSprite boxThanx;

	public Uni2DSprite logoGit;
	public Uni2DSprite logoWi;
	public AudioSource bgkardus;
	/// <summary>
	/// Static, so it survives the scene change; the main menu checks it and does not start its
	/// music again.
	/// </summary>
	public static bool isCreaditQuit=false;
	// Use this for initialization
	void Start () {
		AdMobPlugin.ShowBannerView();
		
		// The check skips logging when no analytics instance exists in the scene.
		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen (Application.loadedLevelName);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		if(TouchObjectEvent.touchObjectBegan(logoGit.gameObject)){
			if(EventBtnSound.isSoundPlay){
				AudioSource.PlayClipAtPoint(bgkardus.clip,transform.position);
			}
			Application.OpenURL("http://www.publisher-one.example/moregames");

		}
		
		if(TouchObjectEvent.touchObjectBegan(logoWi.gameObject)){
			if(EventBtnSound.isSoundPlay){
				AudioSource.PlayClipAtPoint(bgkardus.clip,transform.position);
			}
			Application.OpenURL("http://www.developer-two.example");
		}
		
		if(TouchObjectEvent.touchObjectBegan(boxProd.gameObject)){
			if(EventBtnSound.isSoundPlay){
				AudioSource.PlayClipAtPoint(bgkardus.clip,transform.position);
			}
			boxProd.spriteAnimation.Play();
			
		}
		
		if(TouchObjectEvent.touchObjectBegan(boxGD.gameObject)){
			if(EventBtnSound.isSoundPlay){
				AudioSource.PlayClipAtPoint(bgkardus.clip,transform.position);
			}
			boxGD.spriteAnimation.Play();
			
		}
		
		if(TouchObjectEvent.touchObjectBegan(boxProgrammer.gameObject)){
			if(EventBtnSound.isSoundPlay){
				AudioSource.PlayClipAtPoint(bgkardus.clip,transform.position);
			}
			boxProgrammer.spriteAnimation.Play();
			
		}
		
		if(TouchObjectEvent.touchObjectBegan(boxArtis.gameObject)){
			if(EventBtnSound.isSoundPlay){
				AudioSource.PlayClipAtPoint(bgkardus.clip,transform.position);
			}
			boxArtis.spriteAnimation.Play();
			
		}
		
		if(TouchObjectEvent.touchObjectBegan(boxSound.gameObject)){
			if(EventBtnSound.isSoundPlay){
				AudioSource.PlayClipAtPoint(bgkardus.clip,transform.position);
			}
			boxSound.spriteAnimation.Play();
		}
		
		if(TouchObjectEvent.touchObjectBegan(boxThanx.gameObject)){
			if(EventBtnSound.isSoundPlay){
				AudioSource.PlayClipAtPoint(bgkardus.clip,transform.position);
			}
			boxThanx.spriteAnimation.Play();
			
		}
		
		
		// Checked every frame, not only on touch, so a box leaves as soon as its animation
		// advances; (3000,3000) lies well outside the camera's view and z stays -1.
		if(boxArtis.spriteAnimation.FrameIndex==1){
			boxArtis.transform.position = new Vector3(3000,3000,-1);
		}
		
		if(boxGD.spriteAnimation.FrameIndex==1){
			boxGD.transform.position = new Vector3(3000,3000,-1);
		}
		
		if(boxProd.spriteAnimation.FrameIndex==1){
			boxProd.transform.position = new Vector3(3000,3000,-1);
		}
		
		if(boxProgrammer.spriteAnimation.FrameIndex==1){
			boxProgrammer.transform.position = new Vector3(3000,3000,-1);
		}
		
		if(boxSound.spriteAnimation.FrameIndex==1){
			boxSound.transform.position = new Vector3(3000,3000,-1);
		}
		
		if(boxThanx.spriteAnimation.FrameIndex==1){
			boxThanx.transform.position = new Vector3(3000,3000,-1);
		}
		
		// The static flag is set before the scene change so the menu sees it during its Start.
		if(Input.GetKey(KeyCode.Escape)){
			isCreaditQuit =true;
			Application.LoadLevel("MainMenuScene");
		}
		
	}
	
	
	
	private void moveBox(Uni2DSprite box){
		if(box.spriteAnimation.FrameIndex==1){
			box.transform.position = new Vector3(3000,3000,-1);
		}
	}
	
}
