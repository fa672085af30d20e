using UnityEngine;

public class ScriptSoundBGWin : MonoBehaviour {
	public AudioSource bgWin;
	private bool isWinPlayed;
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		// A win needs both the organic and the anorganik flags. The sound plays once per scene
		// instance.
		if(!isWinPlayed && CollidableSmapah.isAnorganikTrashed && CollidableSmapah.isOrganikTrashed)
		{
			if(EventBtnSound.isSoundPlay)
				AudioSource.PlayClipAtPoint(bgWin.clip, transform.position);
			isWinPlayed=true;
		}	
	}
}
