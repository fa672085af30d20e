/*
 * Runs the loading screen for about eight seconds of level time, then loads the scene named by the
 * static levelLoad. Start picks one of seven tip sprites at random and finds the menu music
 * sources. Update turns the whole seconds since load into a three-dot animation that plays twice
 * and fades the menu music in the later seconds. At second 8 it resets Gameplay's restart and
 * finish flags before switching scenes.
 */
using UnityEngine;

public class ScriptLoading : MonoBehaviour {
	public static string levelLoad;
	public static int level;
	public Uni2DSprite titik1;
	public Uni2DSprite titik2;
	public Uni2DSprite titik3;
	public Uni2DSprite msgInfo1;
	public Uni2DSprite msgInfo2;
	public Uni2DSprite msgInfo3;
	public Uni2DSprite msgInfo4;
	public Uni2DSprite msgInfo5;
	public Uni2DSprite msgInfo6;
	public Uni2DSprite msgInfo7;
	public AudioSource bgGameplay;
	private int counterTime;
	private int randomInfo;
	private GameObject bgMainClip;
	private GameObject bgMainClipMap;
	private AudioSource clipMain;
	private AudioSource clipMap;
	private Vector3 vector0=new Vector3 (0,0,0);
	private Vector3 vectorTitik=new Vector3 (2,2,2);
	private Vector3 vectorMsg=new Vector3 (1.65f,1.65f,1.65f);

	// Use this for initialization
	void Start () 
	{
		if (GoogleAnalytics.instance)
		    GoogleAnalytics.instance.LogScreen(Application.loadedLevelName);
	
		bgMainClip=GameObject.Find("ClipBGMain");
		bgMainClipMap=GameObject.Find("ClipBGMainMap");

		// Either menu music object, or its AudioSource, may be absent. The null checks below skip
		// the volume changes for a missing source.
		if(bgMainClip!=null)		
			clipMain=bgMainClip.GetComponent<AudioSource>();
		if(bgMainClipMap!=null)
			clipMap=bgMainClipMap.GetComponent<AudioSource>();
		titik1.renderer.enabled=false;
		titik2.renderer.enabled=false;
		titik3.renderer.enabled=false;
		// Random.Range with int arguments excludes the maximum, so randomInfo is 1 to 20. Each tip
		// covers three values except the last, which gets only 19 and 20: a 2 in 20 chance against
		// 3 in 20.
		randomInfo=Random.Range(1,21);
		if(randomInfo==1 || randomInfo==2 || randomInfo==3)
		{
			msgInfo1.renderer.enabled=true;			
			msgInfo2.renderer.enabled=false;
			msgInfo3.renderer.enabled=false;
			msgInfo4.renderer.enabled=false;			
			msgInfo5.renderer.enabled=false;
			msgInfo6.renderer.enabled=false;
			msgInfo7.renderer.enabled=false;
		}
		if(randomInfo==4 || randomInfo==5 || randomInfo==6)
		{
			msgInfo1.renderer.enabled=false;			
			msgInfo2.renderer.enabled=true;
			msgInfo3.renderer.enabled=false;
			msgInfo4.renderer.enabled=false;			
			msgInfo5.renderer.enabled=false;
			msgInfo6.renderer.enabled=false;
			msgInfo7.renderer.enabled=false;
		}			
		if(randomInfo==7 || randomInfo==8 || randomInfo==9)
		{
			msgInfo1.renderer.enabled=false;			
			msgInfo2.renderer.enabled=false;
			msgInfo3.renderer.enabled=true;
			msgInfo4.renderer.enabled=false;			
			msgInfo5.renderer.enabled=false;
			msgInfo6.renderer.enabled=false;
			msgInfo7.renderer.enabled=false;
		}				
		if(randomInfo==10 || randomInfo==11 || randomInfo==12)
		{
			msgInfo1.renderer.enabled=false;			
			msgInfo2.renderer.enabled=false;
			msgInfo3.renderer.enabled=false;
			msgInfo4.renderer.enabled=true;			
			msgInfo5.renderer.enabled=false;
			msgInfo6.renderer.enabled=false;
			msgInfo7.renderer.enabled=false;
		}						
		if(randomInfo==13 || randomInfo==14 || randomInfo==15)
		{
			msgInfo1.renderer.enabled=false;			
			msgInfo2.renderer.enabled=false;
			msgInfo3.renderer.enabled=false;
			msgInfo4.renderer.enabled=false;			
			msgInfo5.renderer.enabled=true;
			msgInfo6.renderer.enabled=false;
			msgInfo7.renderer.enabled=false;
		}								
		if(randomInfo==16 || randomInfo==17 || randomInfo==18)
		{
			msgInfo1.renderer.enabled=false;			
			msgInfo2.renderer.enabled=false;
			msgInfo3.renderer.enabled=false;
			msgInfo4.renderer.enabled=false;			
			msgInfo5.renderer.enabled=false;
			msgInfo6.renderer.enabled=true;
			msgInfo7.renderer.enabled=false;
		}										
		if(randomInfo==19 || randomInfo==20 || randomInfo==21)
		{
			msgInfo1.renderer.enabled=false;			
			msgInfo2.renderer.enabled=false;
			msgInfo3.renderer.enabled=false;
			msgInfo4.renderer.enabled=false;			
			msgInfo5.renderer.enabled=false;
			msgInfo6.renderer.enabled=false;
			msgInfo7.renderer.enabled=true;
		}												
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Truncating to int gives whole seconds, so each branch below stays active for a full
		// second of frames; for example, 5.7 seconds gives 5, which shows one dot and sets the
		// volume to 0.8.
		counterTime =(int) Time.timeSinceLevelLoad;
		// Seconds 0 to 3 and 4 to 7 run the same dot pattern: none, one, two, three.
		if(counterTime==0 || counterTime==4)
		{
			titik1.renderer.enabled=false;
			titik2.renderer.enabled=false;
			titik3.renderer.enabled=false;
		}
		else if(counterTime==1 || counterTime==5)
		{
			titik1.renderer.enabled=true;
			titik2.renderer.enabled=false;
			titik3.renderer.enabled=false;
			if(counterTime==5)
			{
				// Volume steps of 0.8, 0.5 and 0.2 at seconds 5, 6 and 7 fade the menu music
				// before it is removed at second 8.
				if(clipMain!=null)		
					clipMain.volume=0.8f;
				if(clipMap!=null)		
					clipMap.volume=0.8f;
			}
		}
		else if(counterTime==2 || counterTime==6)
		{
			titik1.renderer.enabled=true;
			titik2.renderer.enabled=true;
			titik3.renderer.enabled=false;
			if(counterTime==6)
			{
				if(clipMain!=null)		
					clipMain.volume=0.5f;
				if(clipMap!=null)		
					clipMap.volume=0.5f;					
			}
		}			
		else if(counterTime==3 || counterTime==7)
		{
			titik1.renderer.enabled=true;
			titik2.renderer.enabled=true;
			titik3.renderer.enabled=true;
			if(counterTime==7)
			{
				if(clipMain!=null)		
					clipMain.volume=0.2f;
				if(clipMap!=null)		
					clipMap.volume=0.2f;					
			}
		}
		else if(counterTime == 8)
		{
			// The flags are cleared before loading so the new level starts as neither restarted
			// nor finished.
			Gameplay.isRestart = false;
			Gameplay.isGameFinish = false;
			// Keeps the gameplay music's object alive through the scene change.
			DontDestroyOnLoad(bgGameplay);
			Application.LoadLevel(levelLoad);
			// If ClipBGMain has no AudioSource, ClipBGMainMap's is expected to exist and is removed
			// instead.
			if(clipMain!=null)
				Destroy(clipMain);
			else
				Destroy(clipMap);
		}
	}
}
