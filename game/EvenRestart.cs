/*
 * Reloads the running scene when a press and then a release land on this sprite, playing the click
 * sound if sound is on.
 */
using UnityEngine;

public class EvenRestart : MonoBehaviour {
	private Uni2DSprite btn;
	public AudioSource clipButton;
	// Use this for initialization
	void Start () {
		btn = gameObject.GetComponent<Uni2DSprite>();
	}
	
	// Update is called once per frame
	void Update () {
		if(btn.name=="btnAgain")
		{
			if(TouchObjectEventInfinity.inputUpScale(btn.gameObject,2.5f,2.5f,0,2.8f,2.8f,0)){
				if(EventBtnSound.isSoundPlay){
				AudioSource.PlayClipAtPoint(clipButton.clip, transform.position);}
				
				// Loading the scene again rebuilds its objects, so GameplayInfinity.Start runs
				// again and resets the timer and the score.
				Application.LoadLevel(Application.loadedLevelName);
			}
		}
		else
		{
			if(TouchObjectEventInfinity.inputUpScale(btn.gameObject,0.8f,0.8f,0,1f,1f,0)){
				if(EventBtnSound.isSoundPlay){
				AudioSource.PlayClipAtPoint(clipButton.clip, transform.position);}
				Application.LoadLevel(Application.loadedLevelName);
			}
		}
	}
}
