/*
 * Each touch on this object assigns animBeban as the animation clip of bebanBesi and plays it.
 */
using UnityEngine;

public class EventTombolBeban : MonoBehaviour {

	public AnimationClip animBeban;
	public Uni2DSprite bebanBesi;
	private Uni2DSprite uni2DSprite;
	
	void Start () {
		uni2DSprite=GetComponent<Uni2DSprite>();
	}
	
	void Update () {
		if(TouchObjectEvent.touchObjectBegan(this.gameObject)){
			bebanBesi.animation.clip=animBeban;
			bebanBesi.animation.Play();
		}
	}
}
