/*
 * Shows the splash scene, keeps the screen awake and logs out of Facebook at start. Each frame it
 * hides the ad banner, stores the session state in facebookSessiaonValid, and loads the main menu
 * once the gits sprite reaches x -25 or less.
 */
using UnityEngine;

public class ScriptSpalsh : MonoBehaviour {
	public AnimationClip animWi;
	public AnimationClip animGits;
	public static bool facebookSessiaonValid;
	private bool isFBCheck;
	public Uni2DSprite gits;
	private OTTextSprite textLoading;
	// Use this for initialization
	void Start () 
	{
		camera.orthographicSize = 8.0f;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		if (GoogleAnalytics.instance)
		    GoogleAnalytics.instance.LogScreen(Application.loadedLevelName);

		textLoading = GameObject.Find("TextLoading").GetComponent<OTTextSprite>();
		textLoading.visible=false;
		
		FacebookAndroid.logout ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		AdMobPlugin.HideBannerView();
		
		facebookSessiaonValid = FacebookAndroid.isSessionValid();
		if(gits.transform.transform.position.x <= -25)
			Application.LoadLevel("MainMenuScene");
	}
}
