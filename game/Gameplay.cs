using UnityEngine;

/// <summary>
/// Level controller: holds the pause, resume, restart and finish flags the level scripts share, opens
/// the gates at the start and closes them with the finish panel once the level is won or failed.
/// </summary>
public class Gameplay : MonoBehaviour {
	public static bool isPaused;
	public static bool isResumed;
	public static bool isRestart;
	public static bool isGameFinish;
	public Uni2DSprite gerbangKanan, gerbangKiri;
	public AnimationClip animGerbangKananOpen, animGerbangKiriOpen;
	public AnimationClip animGerbangKananClose, animGerbangKiriClose;
	public GameObject objPause;
	public GameObject objFinish;
	private Vector3 posPause;
	private bool isGerbangTutup;

	// Use this for initialization
	void Start () {
		// The outcome flags are static, so the last level's outcome is cleared here.
		CollidableSmapah.isOrganikTrashed=false;
		CollidableSmapah.isAnorganikTrashed=false;
		CollidableSmapah.isFailed=false;
		// ScriptRestart leaves the pause and the time scale as the pause set them.
		if(isRestart){
			isPaused=false;
			Time.timeScale=1;
		}
		posPause=objPause.transform.position;
		gerbangKanan.animation.clip=animGerbangKananOpen;
		gerbangKanan.animation.Play();
		gerbangKiri.animation.clip=animGerbangKiriOpen;
		gerbangKiri.animation.Play();
	}
	
	// Update is called once per frame
	void Update () {
		if(isResumed){
			isResumed=false;
			isPaused=false;
			objPause.transform.position=posPause;
		}
		if(isPaused){
			// Time stands still while paused; ScriptResume sets it back to 1.
			Time.timeScale=0;
			objPause.transform.position=new Vector3(0,0,0);
		}
		if(isGerbangTutup)
			return;
		if(CollidableSmapah.isOrganikTrashed && CollidableSmapah.isAnorganikTrashed){
			isGameFinish=true;
			// The next level opens on the map; a replay of an older level changes nothing.
			if(PlayerPrefs.GetInt(LevelEntity.level)<ScriptLoading.level)
				PlayerLevel.unlockLevel(ScriptLoading.level);
			tutupGerbang();
		}
		else if(CollidableSmapah.isFailed){
			tutupGerbang();
		}
	}
	
	void tutupGerbang(){
		isGerbangTutup=true;
		gerbangKanan.animation.clip=animGerbangKananClose;
		gerbangKanan.animation.Play();
		gerbangKiri.animation.clip=animGerbangKiriClose;
		gerbangKiri.animation.Play();
		objFinish.transform.position=new Vector3(0,0,0);
	}
}
