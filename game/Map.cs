/*
 * Level-select screen: each frame it checks whether one of the first three level sprites is
 * touched and, if so, records that level's scene name and switches to the loading scene. Escape
 * returns to the main menu.
 */
using UnityEngine;

public class Map : MonoBehaviour {
	public Uni2DSprite[] level;
	public Uni2DSprite[] chekList;
	public Uni2DSprite BgMapLeft;
	public Uni2DSprite BgMapRight;

	private bool isTouch;
	private Renderer ren;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if(Lib.touchObject(level[0].gameObject))
			setLevelLoad("LevelEasy0");
		
		
		if(Lib.touchObject(level[1].gameObject))
			setLevelLoad("LevelEasy1");

		
		if(Lib.touchObject(level[2].gameObject))
			setLevelLoad("LevelEasy2");
			

		if(Input.GetKey(KeyCode.Escape)){
			Application.LoadLevel("MainMenuScene");
		}

	}
	
	
	private void setLevelLoad(string loadLevel){
		// Set before LoadLevel so the name is already in place when the loading scene starts.
		ScriptLoading.levelLoad = loadLevel;
		Application.LoadLevel("SceneLoading");
	}
	
	
}
