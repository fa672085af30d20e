using UnityEngine;

public class EventBtnSound : MonoBehaviour {
	private Uni2DSprite btnSound;
	/// <summary>
	/// Static so the choice carries across scenes; it defaults to false, so sound starts off.
	/// </summary>
	public static bool isSoundPlay;
	private AudioSource clipBG;
	private AudioSource clipBGMap;
	private GameObject go;

	void Start () {
		btnSound = GetComponent<Uni2DSprite>();//mengambil component Uni2DSprite
		// Every scene using this button needs ClipBGMain; ClipBGMainMap is optional. The loading
		// screen removes a kept music's AudioSource, so the null checks test the source.
		clipBG=GameObject.Find("ClipBGMain").GetComponent<AudioSource>();
		go=GameObject.Find("ClipBGMainMap");
		if(go!=null) clipBGMap=GameObject.Find("ClipBGMainMap").GetComponent<AudioSource>();
		btnSound.spriteAnimation.Play();//play animasi
		// Applied in Start so the icon and mute state match the stored choice before the first
		// frame.
		if(isSoundPlay){//saat sound on
			btnSound.spriteAnimation.FrameIndex=1;//animasi nada on
			if(clipBG!=null) clipBG.mute=false;//unmute
			if(clipBGMap!=null) clipBGMap.mute=false;
		}else{
			btnSound.spriteAnimation.FrameIndex=0;//animasi nada mati
			if(clipBG!=null) clipBG.mute=true;//mute
			if(clipBGMap!=null) clipBGMap.mute=true;
		}
	}
	
	void Update () {
		if(TouchObjectEvent.touchObjectBegan(this.gameObject)){
			isSoundPlay=!isSoundPlay;
			btnSound.spriteAnimation.Play();//play animasi
		}
		
		// Reapplied every frame, so frame 1 (on) and the mute state always follow isSoundPlay.
		if(isSoundPlay){//saat sound on
			btnSound.spriteAnimation.FrameIndex=1;//animasi nada on
			if(clipBG!=null) clipBG.mute=false;//unmute
			if(clipBGMap!=null) clipBGMap.mute=false;
		}else{
			btnSound.spriteAnimation.FrameIndex=0;//animasi nada mati
			if(clipBG!=null) clipBG.mute=true;//mute
			if(clipBGMap!=null) clipBGMap.mute=true;
		}
	}
}
