/*
 * Runs the help scene as a sequence driven by Update: gates open, a character speaks, the player
 * taps two boxes, a second character reacts, the gates close and Again and Menu buttons appear.
 * Each one-shot step is guarded by a private bool so it fires on only one frame. The position of
 * gerbangKanan decides when the talk may start and when the buttons may appear.
 */
using UnityEngine;

public class ScriptHelp : MonoBehaviour
{
	public Uni2DSprite box1;
	public Uni2DSprite box2;
	public Uni2DSprite btnAgain;
	public Uni2DSprite btnMenu;
	public AudioSource bgkardus, bgButton;
	public AudioSource soundMan, soundManGood;
	public GameObject mrTom, mrTomGood;
	public Uni2DSprite circle1, circle2;
	public Uni2DSprite gerbangKanan, gerbangKiri;
	public OTTextSprite text1, text2;
	private bool touch1, touch2;
	private bool isGoodPlay;
	private bool isSoundManTalk;
	private bool isGoodSound;
	private bool isGerbangTutup;
	public AnimationClip gerbangTutupKanan, gerbangTutupKiri;
	public AnimationClip gerbangBukaKanan, gerbangBukaKiri;
	public static bool isHelpQuit;
	
	void Start ()
	{
		AdMobPlugin.ShowBannerView();
		if (GoogleAnalytics.instance)
		    GoogleAnalytics.instance.LogScreen(Application.loadedLevelName);

		camera.orthographicSize = 8.0f;
		// Both buttons stay hidden and untappable until the closing gates reach x 7.5 or less.
		btnAgain.renderer.enabled = false;
		btnMenu.renderer.enabled = false;
		btnAgain.collider.enabled = false;
		btnMenu.collider.enabled = false;
		gerbangKanan.animation.clip = gerbangBukaKanan;
		gerbangKiri.animation.clip = gerbangBukaKiri;
		gerbangKanan.animation.Play();
		gerbangKiri.animation.Play();
		circle1.renderer.enabled = false;
		circle2.renderer.enabled = false;
		text1.visible = false;
		text2.visible = false;
	}
	
	void Update()
	{
		// The talk starts once the right gate has moved to x 22 or beyond; isSoundManTalk keeps it
		// from restarting on later frames.
		if(gerbangKanan.transform.position.x >= 22.0f && !isSoundManTalk)
		{
			mrTom.animation.Play();
			if(EventBtnSound.isSoundPlay)
				AudioSource.PlayClipAtPoint(soundMan.clip, transform.position);
			isSoundManTalk = true;
		}
		// isPlaying is also false before the talk starts, so this block can show the hints early;
		// the gate check further down hides them again on those frames.
		if(!mrTom.animation.isPlaying)
		{
			if(!touch1)
			{
				circle1.renderer.enabled = true;
				text1.visible = true;
			}
			if(!touch2)
			{
				circle2.renderer.enabled = true;
				text2.visible = true;
			}
			if(TouchObjectEvent.touchObjectBegan(box1.gameObject))
			{
				touch1 = true;
				circle1.renderer.enabled = false;
				text1.visible = false;
				if(EventBtnSound.isSoundPlay)
					AudioSource.PlayClipAtPoint(bgkardus.clip, transform.position);
				box1.spriteAnimation.Play();
			}
			if(TouchObjectEvent.touchObjectBegan(box2.gameObject))
			{
				touch2 = true;
				circle2.renderer.enabled = false;
				text2.visible = false;
				if(EventBtnSound.isSoundPlay)
					AudioSource.PlayClipAtPoint(bgkardus.clip, transform.position);
				box2.spriteAnimation.Play();
			}
			if(TouchObjectEvent.touchObjectBegan(btnAgain.gameObject))
			{
				if(EventBtnSound.isSoundPlay)
					AudioSource.PlayClipAtPoint(bgButton.clip, transform.position);
				Application.LoadLevel(Application.loadedLevelName);
			}
			if(TouchObjectEvent.touchObjectBegan(btnMenu.gameObject))
			{
				if(EventBtnSound.isSoundPlay)
					AudioSource.PlayClipAtPoint(bgButton.clip, transform.position);
				isHelpQuit=true;
				Application.LoadLevel("MainMenuScene");
			}
			// A box is moved far off-screen once its sprite animation reaches frame 1.
			if(box1.spriteAnimation.FrameIndex == 1)
				box1.transform.position=new Vector3(3000,3000,-1);
			if(box2.spriteAnimation.FrameIndex == 1)
				box2.transform.position=new Vector3(3000,3000,-1);
		}
		// Because this runs after the hint block, it overrides the hints within the same frame
		// while the right gate animation plays.
		if(gerbangKanan.animation.isPlaying)
		{
			circle1.renderer.enabled = false;
			circle2.renderer.enabled = false;
			text1.visible = false;
			text2.visible = false;
		}
		if(touch1 && touch2 && !isGoodPlay)
		{
			mrTomGood.animation.Play();
			if(EventBtnSound.isSoundPlay)
				AudioSource.PlayClipAtPoint(soundManGood.clip, transform.position);
			isGoodPlay = true;			
		}
		// When the second character finishes, the first pass starts the closing clips; later
		// passes wait for the right gate to reach x 7.5 or less before enabling both buttons.
		if(!mrTomGood.animation.isPlaying && isGoodPlay)
		{
			if(!isGerbangTutup)
			{
				gerbangKanan.animation.clip = gerbangTutupKanan;
				gerbangKiri.animation.clip = gerbangTutupKiri;
				gerbangKanan.animation.Play();
				gerbangKiri.animation.Play();
				isGerbangTutup=true;
			}
			else
			{
				if(gerbangKanan.transform.position.x <= 7.5f)
				{
					btnAgain.renderer.enabled = true;
					btnMenu.renderer.enabled = true;
					btnAgain.collider.enabled = true;
					btnMenu.collider.enabled = true;
				}
			}
		}
		if(Input.GetKey(KeyCode.Escape))
		{
			isHelpQuit=true;
			Application.LoadLevel("MainMenuScene");
		}
	}
}
