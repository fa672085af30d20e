using UnityEngine;

public class ScriptSoundBGLose : MonoBehaviour {
	public AudioSource bgLose;
	private bool isLosePlayed;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The static fail flag is polled every frame. isLosePlayed limits the sound to one play
		// per scene instance.
		if(!isLosePlayed && CollidableSmapah.isFailed)
		{
			if(EventBtnSound.isSoundPlay)
				AudioSource.PlayClipAtPoint(bgLose.clip, transform.position);
			isLosePlayed=true;
		}
	}
}
