/*
 * Acts as a resume button with press feedback. A touch that begins on it tints it green and arms
 * isTouchBeganResumeToEnded. Only a release after such a press restores white, sets Time.timeScale
 * to 1 and raises Gameplay.isResumed.
 */
using UnityEngine;

public class ScriptResume : MonoBehaviour {
	private Uni2DSprite uni2DSprite;
	public AudioSource clipButton;
	private bool isTouchBeganResumeToEnded;
	// Use this for initialization
	void Start () 
	{
		uni2DSprite = GetComponent<Uni2DSprite>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Touch on the ResumeButton
		if(TouchObjectEvent.touchObjectBegan(uni2DSprite.gameObject))
		{
			if(EventBtnSound.isSoundPlay)
				AudioSource.PlayClipAtPoint(clipButton.clip, transform.position);
			uni2DSprite.VertexColor = new Color32(155,219,6,255);
			isTouchBeganResumeToEnded = true;
		}	
		// Touch moved from the ResumeButton
		if(TouchObjectEvent.touchObjectMoved(uni2DSprite.gameObject))
		{
			// Dragging more than 0.5 units from the sprite's position on either axis restores
			// white, but the armed flag stays set.
			if(TouchObjectEvent.posObjX < uni2DSprite.transform.position.x-0.5 || 
				TouchObjectEvent.posObjX > uni2DSprite.transform.position.x+0.5 ||
				TouchObjectEvent.posObjY < uni2DSprite.transform.position.y-0.5 || 
				TouchObjectEvent.posObjY > uni2DSprite.transform.position.y+0.5)
				{
					uni2DSprite.VertexColor = new Color32(255,255,255,255);
				}					
		}
		// Touch released from the ResumeButton
		if(TouchObjectEvent.touchObjectEnded(uni2DSprite.gameObject) && isTouchBeganResumeToEnded)
		{
			isTouchBeganResumeToEnded=false;
			uni2DSprite.VertexColor = new Color32(255,255,255,255);
			Time.timeScale = 1;
			Gameplay.isResumed = true;
		}	
	}
}
