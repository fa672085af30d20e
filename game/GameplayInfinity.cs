/*
 * Runs one timed round: six seconds of intro text, then a countdown updated each frame, then a
 * finish screen that stores the high score in PlayerPrefs. score and myTimer are static so
 * collisions elsewhere can change them, and sampahJatuh spawns items only while currentState is
 * "Gameplay".
 */
using UnityEngine;


public class GameplayInfinity : MonoBehaviour {
	
	public TextMesh txtScore;
	public TextMesh txtYourScore;
	
	public  TextMesh  txtTimer;
	public static int score;
	public static float myTimer;
	
	public TextMesh txtIntro;
	
	public GameObject objFinish;
	
	public static string currentState;

	// Use this for initialization
	void Start () {
		// Starting at 61 and finishing once myTimer drops to 1 gives a 60 second round whose first
		// frame shows 1:00.
		myTimer=61;
		score=0;
		
		currentState="Gameplay";
		
		if(!PlayerPrefs.HasKey("Score Infinity")){
			PlayerPrefs.SetInt("Score Infinity",0);
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Time.timeSinceLevelLoad<2){
			txtIntro.text="1 Minute!\r\nNo Pause!\r\nNo Exit!";
		}else if(Time.timeSinceLevelLoad<4){
			txtIntro.text="10 points if you right \r\n-1 point if you wrong";
		}else if(Time.timeSinceLevelLoad<6){
			txtIntro.text="Green Trash is for organic \r\nYellow trash is for anorganic";
		}else if(Time.timeSinceLevelLoad>6){
			txtIntro.text=string.Empty;
			
			switch(currentState){
				
			case "Gameplay":
				if(myTimer>1){
					myTimer-=Time.deltaTime;
					// Example: myTimer 75.4 gives min 1 and sec 15, which is shown as 1:15.
					int min= Mathf.FloorToInt(myTimer/ 60);  
					int sec= Mathf.FloorToInt(myTimer - min*60 );
					string currentTimerString = string.Format("{0:0}:{1:00}",min,sec);  
			
					txtTimer.text="Timer : "+currentTimerString;
				}else{
					currentState="Finish";
				}
				break;
			case "Pause":
				break;
			case "Finish":
				txtYourScore.renderer.enabled=true;
				// This runs on every frame while finished, so the stored high score changes only
				// when the score beats it.
				if(PlayerPrefs.GetInt("Score Infinity")<score){
					PlayerPrefs.SetInt("Score Infinity",score);
				}
				txtYourScore.text=string.Format("{0} \r\nHigh Score: {1}",score.ToString(),PlayerPrefs.GetInt("Score Infinity").ToString());
				objFinish.transform.position=new Vector3(0,0,0);
				
				break;
			}
			if(Input.GetKey(KeyCode.Escape) && myTimer > 1){
				currentState="Finish";
			}
			txtScore.text="Score : "+score.ToString();
		}
	}
	
}
