/*
 * Holds the addition question pool for 25 levels as public static dictionaries. Each one maps an
 * answer, written as a decimal string, to an expression "a+b" that sums to it. Callers take a
 * level's dictionary and read its pairs: the key is the expected answer and the value is the text
 * shown. Because the answer is the key, a level can hold only one expression per sum, and
 * repeating a key in an initializer throws ArgumentException when the class is first initialized.
 * Levels grow from 2 pairs in levels 1–3 to 15 in levels 22–25.
 */
using System.Collections.Generic;

namespace MathEquals
{
    /// <summary>
    /// Every member is a static field, so all callers share the same dictionary instances. The
    /// fields are not readonly and the dictionaries are mutable, so a change made through one
    /// reference is seen by every later reader.
    /// </summary>
    public class GameQuestionsAddLevels
    {

        /// <summary>
        /// Example: key "2" with value "1+1" means the expression shown is 1+1 and the expected
        /// answer is 2; both sides are strings, not numbers.
        /// </summary>
        public static Dictionary<string, string> Level1 = new Dictionary<string, string>{
                {"2", "1+1"}, {"5", "2+3"}
        };            
        public static Dictionary<string, string> Level2 = new Dictionary<string, string>{
                {"2", "1+1"},{"5", "2+3"}
        };                       
		public static Dictionary<string, string> Level3 = new Dictionary<string, string>{
                {"2", "1+1"}, {"5", "4+1"}
        };
        /// <summary>
        /// Level 4 is the first with three pairs. Counts then rise to four in levels 5–9 and six in
        /// levels 10–12.
        /// </summary>
        public static Dictionary<string, string> Level4 = new Dictionary<string, string>{
                {"3", "2+1"}, {"6", "3+3"}, {"9", "6+3"}
        };
        public static Dictionary<string, string> Level5 = new Dictionary<string, string>{
                 {"2", "0+2"}, {"4", "1+3"}, {"6", "2+4"}, {"8", "7+1"}
        };     
        public static Dictionary<string, string> Level6 = new Dictionary<string, string>{
                 {"9", "4+5"}, {"6", "3+3"}, {"15", "9+6"}, {"11", "9+2"}
        };    
        public static Dictionary<string, string> Level7 = new Dictionary<string, string>{
                 {"7", "3+4"}, {"8", "4+4"}, {"10", "6+4"}, {"13", "7+6"}
        };                          
        public static Dictionary<string, string> Level8 = new Dictionary<string, string>{
                 {"10", "9+1"}, {"12", "5+7"}, {"14", "7+7"}, {"15", "6+9"}
        };                         
        public static Dictionary<string, string> Level9 = new Dictionary<string, string>{
                 {"6", "3+3"}, {"13", "11+2"}, {"12", "8+4"}, {"20", "10+10"}
        };                         
        /// <summary>
        /// Keys here are not sorted by answer (16, 17, 15, 12, 6, 9). Dictionary gives no ordering
        /// guarantee, so code that needs a particular question order must impose one itself.
        /// </summary>
        public static Dictionary<string, string> Level10 = new Dictionary<string, string>{
                 {"16", "5+11"}, {"17", "11+6"}, {"15", "6+9"}, {"12", "10+2"}, {"6", "2+4"}, 
				 {"9", "8+1"}
        }; 

		/// <summary>
		/// Key "0" with "0+0" gives a question whose answer is zero. Operands here reach 20 and
		/// sums reach 25.
		/// </summary>
		public static Dictionary<string, string> Level11 = new Dictionary<string, string>{
                 {"0", "0+0"}, {"5", "3+2"}, {"10", "3+7"}, {"15", "7+8"}, {"20", "7+13"}, 
				 {"25", "20+5"}
        };
		public static Dictionary<string, string> Level12 = new Dictionary<string, string>{
                 {"4", "3+1"},{"7", "4+3"}, {"9", "3+6"}, {"14", "13+1"}, {"19", "12+7"}, 
				 {"31", "15+16"}
        };
		public static Dictionary<string, string> Level13 = new Dictionary<string, string>{
                 {"17", "16+1"}, {"23", "20+3"}, {"15", "8+7"}, {"12", "5+7"}, {"4", "3+1"}, 
				 {"10", "1+9"}, {"5", "3+2"}, {"1", "0+1"}
        };
		/// <summary>
		/// Sums jump to 48 here ("40+8") alongside single-digit ones such as "2+2", so one level
		/// covers a wide spread of difficulty.
		/// </summary>
		public static Dictionary<string, string> Level14 = new Dictionary<string, string>{
                 {"11", "10+1"},{"35", "29+6"}, {"48", "40+8"}, {"6", "3+3"}, {"9", "6+3"}, 
				 {"4", "2+2"}, {"10", "7+3"}, {"12", "3+9"}
        };
		public static Dictionary<string, string> Level15 = new Dictionary<string, string>{
                 {"4", "1+3"},{"32", "27+5"}, {"45", "6+39"}, {"22", "4+18"}, {"3", "2+1"}, 
				 {"16", "13+3"}, {"11", "9+2"}, {"21", "19+2"}
        };
		/// <summary>
		/// This level has ten pairs and adds doubled operands, such as "25+25" with answer 50.
		/// </summary>
		public static Dictionary<string, string> Level16 = new Dictionary<string, string>{
                 {"4", "1+3"},{"18", "15+3"}, {"17", "14+3"}, {"23", "16+7"}, {"20", "10+10"},
				 {"30", "15+15"}, {"40", "20+20"}, {"50", "25+25"}, {"6", "5+1"}, {"13", "12+1"}
        };
		public static Dictionary<string, string> Level17 = new Dictionary<string, string>{
                 {"1", "1+0"},{"12", "3+9"}, {"33", "9+24"}, {"44", "34+10"}, {"55", "40+15"},
				 {"66", "50+16"}, {"77", "40+37"}, {"88", "48+40"}, {"24", "5+19"}, 
				 {"7", "5+2"}
        };
		public static Dictionary<string, string> Level18 = new Dictionary<string, string>{
                 {"35", "3+32"},{"32", "22+10"}, {"18", "14+4"}, {"5", "2+3"}, {"15", "8+7"}, 
				 {"12", "7+5"}, {"9", "4+5"}, {"25", "19+6"}, {"29", "22+7"}, 
				 {"8", "4+4"}
        };
		public static Dictionary<string, string> Level19 = new Dictionary<string, string>{
                 {"32", "15+17"},{"11", "10+1"}, {"3", "3+0"}, {"15", "9+6"}, {"70", "35+35"},
				 {"23", "3+20"}, {"20", "9+11"}, {"4", "2+2"}, {"19", "7+12"}, {"16", "10+6"}, 
				 {"8", "4+4"},{"14", "10+4"}
        };
		public static Dictionary<string, string> Level20 = new Dictionary<string, string>{
                 {"31", "15+16"},{"26", "11+15"}, {"15", "7+8"}, {"36", "2+34"}, {"7", "3+4"}, 
				 {"14", "14+0"}, {"3", "2+1"}, {"24", "12+12"}, {"18", "7+11"}, {"9", "7+2"}, 
				 {"95", "45+50"},{"19", "9+10"}
        };
		/// <summary>
		/// From here most answers have two digits; for example, "59+19" sums to 78, which needs a
		/// carry from the units column.
		/// </summary>
		public static Dictionary<string, string> Level21 = new Dictionary<string, string>{
                 {"85", "40+45"},{"33", "15+18"}, {"63", "30+33"}, {"44", "20+24"}, {"21", "11+10"}, 
				 {"78", "59+19"}, {"15", "6+9"}, {"47", "20+27"}, {"92", "45+47"}, {"8", "7+1"}, 
				 {"14", "9+5"},{"20", "12+8"}
        };
		/// <summary>
		/// "99+0" gives 99, the largest answer in the addition tables, and sits beside "1+1"; this
		/// level has 15 pairs.
		/// </summary>
		public static Dictionary<string, string> Level22 = new Dictionary<string, string>{
                 {"27", "15+12"},{"34", "15+19"}, {"46", "10+36"}, {"58", "8+50"}, {"69", "33+36"}, 
				 {"74", "34+40"}, {"87", "79+8"}, {"99", "99+0"}, {"15", "12+3"}, {"13", "9+4"}, 
				 {"9", "3+6"},{"2", "1+1"}, {"77", "40+37"}, {"49", "18+31"}, {"32", "20+12"}
        };
		public static Dictionary<string, string> Level23 = new Dictionary<string, string>{
                 {"18", "6+12"},{"7", "5+2"}, {"5", "1+4"}, {"56", "23+33"}, {"93", "30+63"}, 
				 {"81", "61+20"}, {"73", "25+48"}, {"58", "49+9"}, {"47", "37+10"}, {"32", "12+20"}, 
				 {"39", "6+33"},{"79", "35+44"}, {"87", "60+27"}, {"23", "11+12"}, 
				 {"29", "15+14"}
        };
		public static Dictionary<string, string> Level24 = new Dictionary<string, string>{
                 {"97", "75+22"},{"91", "50+41"}, {"88", "42+46"}, {"81", "20+61"}, {"77", "35+42"}, 
				 {"71", "35+36"}, {"63", "10+53"}, {"54", "11+43"}, {"49", "24+25"}, 
				 {"43", "34+9"}, {"30", "5+25"},{"29", "18+11"}, {"36", "12+24"}, {"17", "10+7"}, 
				 {"12", "8+4"}
        };
		/// <summary>
		/// The final level keeps 15 pairs with answers from 26 to 98, and its keys are listed in
		/// descending order of answer.
		/// </summary>
		public static Dictionary<string, string> Level25 = new Dictionary<string, string>{
                 {"98", "34+64"},{"97", "60+37"}, {"85", "44+41"}, {"84", "79+5"}, {"76", "62+14"}, 
				 {"73", "52+21"}, {"68", "60+8"}, {"66", "43+23"}, {"57", "12+45"}, {"52", "34+18"}, 
				 {"48", "38+10"},{"42", "9+33"}, {"37", "25+12"}, {"31", "19+12"}, {"26", "22+4"}
        };
    }
}
