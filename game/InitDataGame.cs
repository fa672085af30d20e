/*
 * Seeds PlayerPrefs with 0 for the level key and for every star key that is not stored yet, so
 * values already saved are kept.
 */
using UnityEngine;

public class InitDataGame {
		/// <summary>
		/// These are the same strings as the star constants in LevelEntity.
		/// </summary>
		private static string[] dataStar 
				= new string[]{"s1","s2","s3","s4","s5","s6",
			"s7","s8","s9","s10","s11","s12","s13","s14","s15",
			"s16","s17","s18","s19","s20","s21","s22","s23","s24"};
	
		public static void createGameData () {
				if (!PlayerPrefs.HasKey (LevelEntity.level)) {
						PlayerPrefs.SetInt (LevelEntity.level, 0);
				}
				foreach (string s in dataStar) {
						if (!PlayerPrefs.HasKey(s)) {
								PlayerPrefs.SetInt(s, 0);
						}
				}
		}
}
