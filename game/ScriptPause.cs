using UnityEngine;

public class ScriptPause : MonoBehaviour {
	private Uni2DSprite uni2DSprite;
	public AudioSource clipButton;
	
	// Use this for initialization
	void Start () 
	{
		uni2DSprite = GetComponent<Uni2DSprite>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(TouchObjectEvent.touchObjectBegan(uni2DSprite.gameObject))
		{
			if(EventBtnSound.isSoundPlay)
				AudioSource.PlayClipAtPoint(clipButton.clip, transform.position);
			// This only raises the shared flag. The time scale is not changed here.
			Gameplay.isPaused = true;
		}
	}
}
