/*
 * Builds the level map from saved progress. The PlayerPrefs key "level" gives the highest unlocked
 * index. Levels above it are shrunk to zero scale and lose their colliders, the newest level has
 * its clear badge and stars hidden, and each earlier level shows as many stars as its saved key
 * holds. Update starts the loading scene for a touched level, or returns to the main menu on
 * Escape.
 */
using UnityEngine;

public class MapLevel : MonoBehaviour {

	public GameObject[] levelClear;
	public GameObject[] levelUnclear;
	public GameObject[] levels;
	public AudioSource clipBGMain;
	public AudioSource clipButton;
	private int levelMax;
	public static bool isMapEscape =false;

	/// <summary>
	/// Entry l holds the star-count key of level l+1, one key per level for 24 levels.
	/// </summary>
	private string[] dataStar = {"s1","s2","s3","s4","s5","s6","s7","s8","s9","s10","s11",
		"s12","s13","s14","s15","s16","s17","s18","s19","s20","s21","s22","s23","s24"};
	// Use this for initialization
	void Start () {
		camera.orthographicSize = 8;

		AdMobPlugin.HideBannerView();

		if (GoogleAnalytics.instance) {
			GoogleAnalytics.instance.LogScreen (Application.loadedLevelName);
		}

		isMapEscape = false;
		// Music is only started and kept across scene loads when EventBtnMap.isMapLoad is set; the
		// main menu clears it so its own persisted music keeps playing.
		if(EventBtnMap.isMapLoad){
			DontDestroyOnLoad(clipBGMain);
			clipBGMain.Play ();
		}

		
		InitDataGame.createGameData();

		// GetInt returns 0 when the key is absent, which leaves only level 0 open.
		levelMax = PlayerPrefs.GetInt("level");

		// With levelMax 3, entries 4 onward are hidden and entries 0 to 3 stay visible.
		for(int i=levelMax+1;i<levelClear.Length;i++){
			levelClear[i].transform.localScale = new Vector3(0,0,0);
		}

		Uni2DSprite clearLevel=null;
		Uni2DSprite[] star = null;
		// 24 or more means every level is cleared: no level is the newest, so only the hiding of
		// the newest level is skipped.
		if(levelMax<24){
			clearLevel = levelClear[levelMax].GetComponentInChildren<Uni2DSprite>();
			// Child 2 of each level entry must hold at least three star sprites, indexed 0 to 2
			// below.
			star = levelClear[levelMax].transform.GetChild(2).GetComponentsInChildren<Uni2DSprite>();

			if(clearLevel==null || star==null)
				return;
			clearLevel.renderer.enabled=false;
			star[0].renderer.enabled=false;
			star[1].renderer.enabled=false;
			star[2].renderer.enabled=false;
		}
		
		// Covers only levels before levelMax; levelMax 3 reads s1, s2 and s3 for levels 0, 1 and
		// 2.
		for(int l=0;l<levelMax;l++){
			int dataS = PlayerPrefs.GetInt(dataStar[l]);
			Uni2DSprite[] starSetVisibleTrue = levelClear[l].transform.GetChild(2).GetComponentsInChildren<Uni2DSprite>();
			// Any saved value outside 0 to 3 leaves the star renderers as they were.
			if(dataS == 0){
				starSetVisibleTrue[0].renderer.enabled=false;
				starSetVisibleTrue[1].renderer.enabled=false;
				starSetVisibleTrue[2].renderer.enabled=false;
			}
			else if(dataS == 1){
				starSetVisibleTrue[0].renderer.enabled=true;
				starSetVisibleTrue[1].renderer.enabled=false;
				starSetVisibleTrue[2].renderer.enabled=false;
			}
			else if(dataS == 2){
				starSetVisibleTrue[0].renderer.enabled=true;
				starSetVisibleTrue[1].renderer.enabled=true;
				starSetVisibleTrue[2].renderer.enabled=false;
			}
			else if(dataS == 3){
				starSetVisibleTrue[0].renderer.enabled=true;
				starSetVisibleTrue[1].renderer.enabled=true;
				starSetVisibleTrue[2].renderer.enabled=true;
			}
				
		}
		// Disabling the collider stops a touch from selecting a locked level.
		for(int u=levelMax+1;u<levels.Length;u++){
			levels[u].collider.enabled=false;
		}
		
		
	}
	
	// Update is called once per frame
	void Update () {


		if(Input.GetKey(KeyCode.Escape)){
			isMapEscape = true;
			Application.LoadLevel("MainMenuScene");
		}
			
		for(int i=0;i<levels.Length;i++){
			if(TouchObjectEvent.touchObjectBegan(levels[i])){
				if(EventBtnSound.isSoundPlay){
					AudioSource.PlayClipAtPoint(clipButton.clip,transform.position);
				}
				// Array index i is level number i+1, so i = 0 loads scene "Level1".
				ScriptLoading.level = i + 1;
				ScriptLoading.levelLoad = "Level"+(i+1);
				Application.LoadLevel("SceneLoading");
			}
		}
	}
}
