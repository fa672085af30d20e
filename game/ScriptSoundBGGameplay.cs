using UnityEngine;

public class ScriptSoundBGGameplay : MonoBehaviour {
	private AudioSource bgGameplay;
	// Use this for initialization
	void Start () 
	{
		// An object named ClipBGGameplay with an AudioSource is required. The isPlaying check
		// avoids restarting music that is already playing.
		bgGameplay= GameObject.Find("ClipBGGameplay").GetComponent<AudioSource>();
		if(!bgGameplay.isPlaying && EventBtnSound.isSoundPlay)
			bgGameplay.Play();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
