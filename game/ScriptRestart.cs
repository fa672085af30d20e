using UnityEngine;

public class ScriptRestart : MonoBehaviour {
	public AudioSource clipButton;
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(TouchObjectEvent.touchObjectBegan(gameObject))
		{
			if(EventBtnSound.isSoundPlay)
				AudioSource.PlayClipAtPoint(clipButton.clip, transform.position);
			// The reload counts as a restart. isGameFinish is cleared because static fields
			// survive the load and stars are awarded from it.
			Gameplay.isRestart = true;
			Gameplay.isGameFinish = false;
			Application.LoadLevel(Application.loadedLevelName);
		}
	}
}
