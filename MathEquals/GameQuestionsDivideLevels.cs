/*
 * Holds the division question pool for 25 levels as public static dictionaries. Each one maps a
 * quotient, written as a decimal string, to an expression "dividend/divisor"; for example, "56/8"
 * sits under key "7". As in the addition tables, the quotient is the key, so one level cannot hold
 * two expressions with the same answer. A repeated key in an initializer throws ArgumentException
 * when the class is first initialized. Levels grow from 2 pairs to 15 in levels 22–25.
 */
using System.Collections.Generic;

namespace MathEquals
{
    /// <summary>
    /// Every member is a static, mutable field, so all callers share and can alter the same
    /// dictionaries.
    /// </summary>
    public class GameQuestionsDivideLevels
    {
        /// <summary>
        /// In "3/3" under key "1", the dividend equals the divisor, so the quotient is 1; "12/12"
        /// and "5/5" later do the same.
        /// </summary>
        public static Dictionary<string, string> Level1 = new Dictionary<string, string>{
                {"1", "3/3"}, {"4", "8/2"}
        };            
        public static Dictionary<string, string> Level2 = new Dictionary<string, string>{
                 {"5", "15/3"}, {"3", "6/2"}
        };                       
		public static Dictionary<string, string> Level3 = new Dictionary<string, string>{
                 {"9", "18/2"}, {"7", "21/3"}
        };
        /// <summary>
        /// "12/12" brings in a two-digit divisor at level 4, while the other pairs here use
        /// single-digit divisors.
        /// </summary>
        public static Dictionary<string, string> Level4 = new Dictionary<string, string>{
                 {"1", "12/12"}, {"2", "8/4"}, {"8", "24/3"}
        };
        public static Dictionary<string, string> Level5 = new Dictionary<string, string>{
                  {"5", "30/6"}, {"2", "8/4"}, {"7", "7/1"}, {"4", "12/3"}
        };     
        public static Dictionary<string, string> Level6 = new Dictionary<string, string>{
                  {"8", "16/2"}, {"7", "21/3"}, {"2", "6/3"}, {"17", "17/1"}
        };    
        public static Dictionary<string, string> Level7 = new Dictionary<string, string>{
                  {"7", "56/8"}, {"9", "81/9"}, {"3", "15/5"}, {"8", "24/3"}
        };                          
        public static Dictionary<string, string> Level8 = new Dictionary<string, string>{
                  {"6", "36/6"}, {"4", "12/3"}, {"3", "21/7"}, {"8", "40/5"}
        };                         
        public static Dictionary<string, string> Level9 = new Dictionary<string, string>{
                  {"8", "24/3"}, {"7", "28/4"}, {"2", "8/4"}, {"9", "36/4"}
        };                         
        public static Dictionary<string, string> Level10 = new Dictionary<string, string>{
                  {"5", "5/1"}, {"2", "16/8"}, {"6", "54/9"}, {"4", "12/3"}, {"7", "28/4"}, 
				 {"8", "48/6"}
        }; 

		public static Dictionary<string, string> Level11 = new Dictionary<string, string>{
                  {"7", "14/2"}, {"9", "9/1"}, {"5", "15/3"}, {"8", "64/8"}, {"2", "8/4"}, 
				 {"6", "30/5"}
        };
		/// <summary>
		/// "0/7" gives quotient 0. Zero is the dividend, not the divisor, so the expression stays
		/// defined.
		/// </summary>
		public static Dictionary<string, string> Level12 = new Dictionary<string, string>{
                  {"4", "20/5"}, {"2", "12/6"}, {"3", "15/5"}, {"9", "54/6"}, {"7", "28/4"},
				 {"0", "0/7"}
        };
		public static Dictionary<string, string> Level13 = new Dictionary<string, string>{
                  {"2", "8/4"}, {"8", "56/7"}, {"6", "24/4"}, {"7", "21/3"}, {"4", "20/5"}, 
				 {"9", "63/7"}, {"3", "6/2"}, {"10", "30/3"}
        };
		/// <summary>
		/// "36/12" gives 3 with a two-digit divisor, and "0/34" again yields 0.
		/// </summary>
		public static Dictionary<string, string> Level14 = new Dictionary<string, string>{
                  {"5", "15/3"},{"2", "14/7"}, {"4", "8/2"}, {"7", "42/6"}, {"8", "32/4"}, 
				 {"3", "36/12"}, {"0", "0/34"}, {"6", "54/9"}
        };
		public static Dictionary<string, string> Level15 = new Dictionary<string, string>{
                  {"9", "27/3"},{"6", "42/7"}, {"7", "63/9"}, {"4", "32/8"}, {"2", "6/3"}, 
				 {"1", "12/12"}, {"5", "35/7"}, {"3", "12/4"}
        };
		public static Dictionary<string, string> Level16 = new Dictionary<string, string>{
                  {"11", "22/2"},{"23", "46/2"}, {"10", "70/7"}, {"5", "25/5"}, {"7", "21/3"}, 
				 {"4", "24/6"}, {"8", "64/8"}, {"3", "24/8"}, {"2", "18/9"}, 
				 {"6", "30/5"}
        };
		public static Dictionary<string, string> Level17 = new Dictionary<string, string>{
                  {"8", "40/5"},{"3", "21/7"}, {"4", "28/7"}, {"2", "8/4"}, {"14", "42/3"}, 
				 {"10", "90/9"}, {"6", "30/5"}, {"7", "63/9"}, {"5", "40/8"}, {"9", "9/1"}
        };
		/// <summary>
		/// "45/15" gives 3 and "20/10" gives 2, while "35/1" puts a two-digit quotient under key
		/// "35".
		/// </summary>
		public static Dictionary<string, string> Level18 = new Dictionary<string, string>{
                  {"14", "28/2"},{"3", "45/15"}, {"4", "36/9"}, {"8", "64/8"}, {"5", "15/3"}, 
				 {"6", "12/2"}, {"35", "35/1"}, {"2", "20/10"}, {"9", "18/2"}, 
				 {"7", "49/7"}
        };
		public static Dictionary<string, string> Level19 = new Dictionary<string, string>{
                  {"7", "49/7"},{"8", "56/7"}, {"13", "39/3"}, {"16", "32/2"}, {"4", "16/4"}, 
				 {"6", "12/2"}, {"2", "6/3"}, {"3", "24/8"}, {"1", "1/1"}, {"5", "45/9"}, 
				 {"9", "81/9"},{"10", "80/8"}
        };
		public static Dictionary<string, string> Level20 = new Dictionary<string, string>{
                  {"8", "56/7"},{"3", "15/5"}, {"6", "30/5"}, {"9", "54/6"}, {"2", "14/7"}, 
				 {"1", "5/5"}, {"10", "60/6"}, {"20", "60/3"}, {"4", "20/5"}, {"12", "24/2"}, 
				 {"11", "77/7"},{"14", "28/2"}
        };
		/// <summary>
		/// "70/1" and "70/2" share a dividend but have different quotients, so they sit under the
		/// separate keys "70" and "35" without clashing.
		/// </summary>
		public static Dictionary<string, string> Level21 = new Dictionary<string, string>{
                  {"7", "56/8"},{"3", "18/6"}, {"9", "45/5"}, {"4", "28/7"}, {"6", "30/5"},
				 {"8", "72/9"}, {"10", "60/6"}, {"2", "4/2"}, {"19", "19/1"}, {"11", "33/3"}, 
				 {"70", "70/1"},{"35", "70/2"}
        };
		public static Dictionary<string, string> Level22 = new Dictionary<string, string>{
                  {"17", "34/2"},{"23", "46/2"}, {"15", "45/3"}, {"5", "30/6"}, {"8", "80/10"}, 
				 {"3", "3/1"}, {"7", "49/7"}, {"11", "55/5"}, {"6", "48/8"}, {"4", "8/2"}, 
				 {"2", "16/8"},{"12", "36/3"}, {"9", "81/9"}, {"10", "60/6"}, {"13", "13/1"}
        };
		public static Dictionary<string, string> Level23 = new Dictionary<string, string>{
                  {"5", "15/3"},{"4", "32/8"}, {"20", "60/3"}, {"14", "28/2"}, {"3", "21/7"}, 
				 {"2", "6/3"}, {"9", "36/4"}, {"6", "18/3"}, {"8", "40/5"}, {"16", "32/2"}, 
				 {"11", "22/2"},{"7", "49/7"}, {"15", "45/3"}, {"48", "48/1"}, 
				 {"30", "90/3"}
        };
		/// <summary>
		/// Answers reach 34 through "68/2". In "30/1" and "19/1" the divisor is 1, so the quotient
		/// equals the dividend.
		/// </summary>
		public static Dictionary<string, string> Level24 = new Dictionary<string, string>{
                  {"25", "75/3"},{"6", "42/7"}, {"13", "39/3"}, {"19", "19/1"}, {"7", "49/7"}, 
				 {"9", "9/1"}, {"8", "16/2"}, {"5", "20/4"}, {"3", "24/8"}, {"2", "12/6"}, 
				 {"14", "28/2"},{"34", "68/2"}, {"4", "36/9"}, {"12", "36/3"}, {"30", "30/1"}
        };
		/// <summary>
		/// The largest quotient in these tables is 76, from "76/1". "92/4" gives 23: 9/4 leaves
		/// remainder 1, and 12/4 is 3.
		/// </summary>
		public static Dictionary<string, string> Level25 = new Dictionary<string, string>{
                  {"7", "49/7"},{"9", "45/5"}, {"6", "24/4"}, {"2", "14/7"}, {"3", "15/5"}, 
				 {"76", "76/1"}, {"40", "80/2"}, {"43", "86/2"}, {"69", "69/1"}, {"5", "30/6"}, 
				 {"8", "72/9"},{"27", "81/3"}, {"14", "28/2"}, {"35", "70/2"}, {"23", "92/4"}
        };
    }
}
