/*
 * Static helpers that save the unlocked level and each level's best star count to PlayerPrefs.
 */
using UnityEngine;

public class PlayerLevel {

	private static string[] dataStar = {"s1","s2","s3","s4","s5","s6","s7","s8","s9","s10","s11",
		"s12","s13","s14","s15","s16","s17","s18","s19","s20","s21","s22","s23","s24"};

	public static void unlockLevel(int level){
		PlayerPrefs.SetInt("level",level);
	}
	
	/// <summary>
	/// Counts from 1, so level n uses the nth key; saved 2 with star 3 stores 3, saved 3 with star
	/// 1 keeps 3. Levels outside 1 to 24 write nothing.
	/// </summary>
	public static void starLevel(int level, int star){
		int count=1;
		int dataStarTemporary = 0;
		foreach(string dataS in dataStar){
			if(level==count){
				dataStarTemporary = PlayerPrefs.GetInt(dataS);
				if(dataStarTemporary>star){
					break;
				}
				else{
					PlayerPrefs.SetInt(dataS, star);
					
				}
			}
			count+=1;
		}
		return;
		
	}
}
