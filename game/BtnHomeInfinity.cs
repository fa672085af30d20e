/*
 * Returns to the main menu when a press and then a release land on this sprite. It plays the click
 * sound only if sound is on, and sets the static isHomeInfonity flag before loading.
 */
using UnityEngine;

public class BtnHomeInfinity : MonoBehaviour {
	private Uni2DSprite btn;
	public AudioSource clipButton;
	public static bool isHomeInfonity;
	// Use this for initialization
	void Start () {
		btn = gameObject.GetComponent<Uni2DSprite>();
	}
	
	// Update is called once per frame
	void Update () {
		// The sprite with this exact name is drawn larger, so it grows from 2.5 to 2.8 while held;
		// any other sprite grows from 0.8 to 1.
		if(btn.name=="Sprite_menu button")
		{
			if(TouchObjectEventInfinity.inputUpScale(btn.gameObject,2.5f,2.5f,0,2.8f,2.8f,0)){
				if(EventBtnSound.isSoundPlay){
				AudioSource.PlayClipAtPoint(clipButton.clip, transform.position);}
				isHomeInfonity=true;
				Application.LoadLevel("MainMenuScene");
			}
		}
		else
		{
			if(TouchObjectEventInfinity.inputUpScale(btn.gameObject,0.8f,0.8f,0,1f,1f,0)){
				if(EventBtnSound.isSoundPlay){
				AudioSource.PlayClipAtPoint(clipButton.clip, transform.position);}
				isHomeInfonity=true;
				Application.LoadLevel("MainMenuScene");
			}
		}
	}
}
