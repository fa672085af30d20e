/*
 * Shows the crush target and running count for the current level and, once the game finishes,
 * displays and saves a one-to-three-star result. Start fills the per-level table and hides all
 * stars. Update refreshes the counter text every frame and calls countStar, which reads the static
 * Gameplay.isGameFinish flag and picks the star count from maxMoveLevels.
 */
using UnityEngine;

public class GLevel1 : MonoBehaviour {
	public GameObject goStar;
	public Uni2DSprite star1;
	public Uni2DSprite star2;
	public Uni2DSprite star3;
	public Uni2DSprite star1Fail;
	public Uni2DSprite star2Fail;
	public Uni2DSprite star3Fail;
	/// <summary>
	/// PlayerPrefs keys, one per level, indexed the same way as maxMoveLevels.
	/// </summary>
	string[] dataStar ={"s1","s2","s3","s4","s5","s6","s7","s8","s9","s10",
						"s11","s12","s13","s14","s15","s16","s17","s18","s19","s20",
						"s21","s22","s23","s24"};
	public static int[] maxMoveLevels;
	public OTTextSprite sprTargetText;
	public OTTextSprite sprCurrentText;
	public static int currentTapped=0;
	
	// Use this for initialization
	void Start () 
	{
		currentTapped =0;
		// Twenty-four targets, indexed by build index minus one: build index 1 reads element 0,
		// which is 1.
		maxMoveLevels = new int []{1,2,2,2,5,
								7,4,5,7,4,
								3,3,3,5,3,
								5,3,4,3,4,
								2,2,2,2};
		sprTargetText.text=(maxMoveLevels[Application.loadedLevel-1]).ToString()+" crushed";
		hideStar();
	}
	
	// Update is called once per frame
	void Update () 
	{
		sprCurrentText.text=(currentTapped).ToString()+" crushed";
		countStar(Application.loadedLevel-1);
	}
	void countStar(int level)
	{
		if(Application.loadedLevelName.Contains((level+1).ToString()))
		{
			// After the finish, a maxMoveLevels[level] of 0 or more gives three stars, -1 gives
			// two and -2 or less gives one.
			if(maxMoveLevels[level]>=0 && Gameplay.isGameFinish)
			{
				starGet(3);
				PlayerPrefs.SetInt(dataStar[level],3);
			}
			else if(maxMoveLevels[level]==-1 && Gameplay.isGameFinish)
			{
				starGet(2);
				// GetInt returns 0 for a missing key, so a first result is saved, while a stored 3
				// is not lowered to 2.
				if(PlayerPrefs.GetInt(dataStar[level])<=2)
					PlayerPrefs.SetInt(dataStar[level],2);
			}
			else if(maxMoveLevels[level]<=-2 && Gameplay.isGameFinish)
			{
				starGet(1);
				if(PlayerPrefs.GetInt(dataStar[level])<=1)
					PlayerPrefs.SetInt(dataStar[level],1);
			}
		}
	}
	void hideStar()
	{
		star1.renderer.enabled= false;
		star2.renderer.enabled= false;
		star3.renderer.enabled= false;
		star1Fail.renderer.enabled= false;
		star2Fail.renderer.enabled= false;
		star3Fail.renderer.enabled= false;
	}
	void starGet(int starGot)
	{
		switch(starGot)
		{
			case 1:
				star1.renderer.enabled=true;
				star2.renderer.enabled=false;
				star3.renderer.enabled=false;
				star1Fail.renderer.enabled=false;
				star2Fail.renderer.enabled=true;
				star3Fail.renderer.enabled=true;
				break;
			case 2:
				star1.renderer.enabled=true;
				star2.renderer.enabled=true;
				star3.renderer.enabled=false;
				star1Fail.renderer.enabled=false;
				star2Fail.renderer.enabled=false;
				star3Fail.renderer.enabled=true;
				break;
			case 3:
				star1.renderer.enabled=true;
				star2.renderer.enabled=true;
				star3.renderer.enabled=true;
				star1Fail.renderer.enabled=false;
				star2Fail.renderer.enabled=false;
				star3Fail.renderer.enabled=false;
				break;
		}
	}
}
