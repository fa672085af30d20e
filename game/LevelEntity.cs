/*
 * Holds the PlayerPrefs key strings: one for the level value and twenty-four star keys, s1 through
 * s24. These match the array that InitDataGame seeds, so other code can read and write the keys
 * through constants.
 */
using UnityEngine;

public class LevelEntity {

		/// <summary>
		/// Being const, these values are copied into calling code at compile time.
		/// </summary>
		public const string level = "level";
		public const string star1 = "s1";
		public const string star2 = "s2";
		public const string star3 = "s3";
		public const string star4 = "s4";
		public const string star5 = "s5";
		public const string star6 = "s6";
		public const string star7 = "s7";
		public const string star8 = "s8";
		public const string star9 = "s9";
		public const string star10 = "s10";
		public const string star11 = "s11";
		public const string star12 = "s12";
		public const string star13 = "s13";
		public const string star14 = "s14";
		public const string star15 = "s15";
		public const string star16 = "s16";
		public const string star17 = "s17";
		public const string star18 = "s18";
		public const string star19 = "s19";
		public const string star20 = "s20";
		public const string star21 = "s21";
		public const string star22 = "s22";
		public const string star23 = "s23";
		public const string star24 = "s24";

		
}
