/*
 * Holds twenty-five fixed question sets that mix addition, subtraction, multiplication and
 * division, one set per level. Each set maps an answer string to an expression string that
 * evaluates to it, such as "3" to "30/10". The dictionaries are filled once by collection
 * initializers during type initialization. Pair counts rise with the level in the same steps as
 * the multiply and subtract sets: two, three, four, six, eight, ten, twelve, then fifteen. The
 * strings are stored as written; nothing here parses or computes them.
 */
using System.Collections.Generic;

namespace MathEquals
{
	/// <summary>
	/// Levels are public static fields that are not readonly, so every reader shares them, and any
	/// caller may reassign or edit one and affect all later readers.
	/// </summary>
	public class GameQuestionsRandomLevels
	{
		/// <summary>
		/// Each key must be unique inside its level because the initializer calls Add, which throws
		/// on a repeated key and would make the whole class fail to initialize. Different
		/// expressions with the same answer therefore cannot coexist in one level.
		/// </summary>
		public static Dictionary <string, string >  Level1 = new Dictionary<string, string>()
		{
			{"4", "10-6"},
			{"8", "4+4"}
		};

		/// <summary>
		/// Division pairs divide evenly, so "30/10" yields the whole-number key 3. Every division
		/// listed in this class divides without remainder, which keeps each answer an integer
		/// string.
		/// </summary>
		public static Dictionary <string, string >  Level2 = new Dictionary<string, string>()
		{
			{"3", "30/10"},
			{"7", "3+4"}
		};

		public static Dictionary <string, string >  Level3 = new Dictionary<string, string>()
		{
			{"5", "7-2"},
			{"8", "4*2"}
		};


		/// <summary>
		/// This is the first three-pair level: "24/2" gives 12, "10-7" gives 3 and "3*2" gives 6.
		/// </summary>
		public static Dictionary <string, string >  Level4 = new Dictionary<string, string>()
		{			
			{"12", "24/2"},
			{"3", "10-7"},
			{"6", "3*2"}			
		};

		public static Dictionary <string, string >  Level5 = new Dictionary<string, string>()
		{
			{"15", "10+5"},
			{"20", "60/3"},
			{"4", "1+3"},
			{"8", "2*4"}
		};

		public static Dictionary <string, string >  Level6 = new Dictionary<string, string>()
		{
			{"35", "5*7"},
			{"6", "12/2"},
			{"8", "1+7"},
			{"13", "19-6"}
		};

		public static Dictionary <string, string >  Level7 = new Dictionary<string, string>()
		{
			{"4", "9-5"},
			{"56", "62-6"},
			{"3", "27/9"},
			{"7", "16-9"},
		};

		public static Dictionary <string, string >  Level8 = new Dictionary<string, string>()
		{
			{"8", "64/8"},
			{"3", "15/5"},
			{"65", "95-30"},
			{"12", "24/2"}
		};

		public static Dictionary <string, string > Level9 = new Dictionary<string, string>()
		{
			{"28", "4*7"},
			{"5", "50/10"},
			{"17", "20-3"},
			{"8", "4*2"}
		};

		/// <summary>
		/// Levels 10 to 12 hold six pairs each. "4+0" shows that a zero operand is allowed as long
		/// as the key equals the result.
		/// </summary>
		public static Dictionary <string, string > Level10 = new Dictionary<string, string>()
		{
			{"28", "7*4"},
			{"15", "45/3"},
			{"2", "1+1"},
			{"7", "19-12"},
			{"4", "4+0"},
			{"8", "32/4"},
		};

		public static Dictionary <string, string > Level11 = new Dictionary<string, string>()
		{
			{"65", "30+35"},
			{"6", "2+4"},
			{"34", "68/2"},
			{"2", "50/25"},
			{"8", "16/2"},
			{"13", "18-5"},
			
		};

		public static Dictionary <string, string > Level12 = new Dictionary<string, string>()
		{
			{"32", "8*4"},
			{"54", "54*1"},
			{"3", "9/3"},
			{"8", "40/5"},
			{"15", "60/4"},
			{"23", "13+10"}
		};

		public static Dictionary <string, string > Level13 = new Dictionary<string, string>()
		{
			{"14", "8+6"},
			{"25", "50-25"},
			{"9", "18-9"},
			{"5", "45/9"},
			{"28", "4*7"},
			{"6", "36/6"},
			{"49", "7*7"},
			{"7", "35/5"},
			
		};

		/// <summary>
		/// Answers now reach the 80s, as in "40+43" for 83 and "80-6" for 74, while small ones such
		/// as "8/4" for 2 remain.
		/// </summary>
		public static Dictionary <string, string > Level14 = new Dictionary<string, string>()
		{
			{"36", "4*9"},
			{"83", "40+43"},
			{"74", "80-6"},
			{"4", "4*1"},
			{"2", "8/4"},
			{"48", "6*8"},
			{"64", "14+50"},
			{"8", "16/2"},
			
		};

		public static Dictionary <string, string > Level15 = new Dictionary<string, string>()
		{
			{"27", "9*3"},
			{"42", "7*6"},
			{"36", "6*6"},
			{"40", "29+11"},
			{"21", "63/3"},
			{"14", "7*2"},
			{"18", "3*6"},
			{"75", "99-24"},
		};

		/// <summary>
		/// Levels 16 to 18 hold ten pairs each; "41*2" gives 82 and "50-45" gives 5.
		/// </summary>
		public static Dictionary <string, string > Level16 = new Dictionary<string, string>()
		{
			{"24", "4*6"},
			{"57", "70-13"},
			{"64", "8*8"},
			{"87", "98-11"},
			{"82", "41*2"},
			{"48", "29+19"},
			{"37", "48-11"},
			{"5", "50-45"},
			{"8", "15-7"},
			{"4", "1+3"},
		};

		public static Dictionary <string, string > Level17 = new Dictionary<string, string>()
		{
			{"37", "40-3"},
			{"3", "3+0"},
			{"58", "25+33"},
			{"47", "61-14"},
			{"34", "19+15"},
			{"24", "10+14"},
			{"38", "76/2"},
			{"49", "7*7"},
			{"23", "69/3"},
			{"15", "5*3"},
		};

		public static Dictionary <string, string > Level18 = new Dictionary<string, string>()
		{
			{"32", "8*4"},
			{"8", "48/6"},
			{"36", "4*9"},
			{"17", "9+8"},
			{"40", "60-20"},
			{"57", "60-3"},
			{"13", "2+11"},
			{"76", "80-4"},
			{"64", "8*8"},
			{"12", "48/4"},
		};

		public static Dictionary <string, string > Level19 = new Dictionary<string, string>()
		{
			{"36", "9*4"},
			{"5", "30/6"},
			{"34", "42-8"},
			{"56", "8*7"},
			{"48", "8*6"},
			{"67", "30+37"},
			{"87", "80+7"},
			{"92", "45+47"},
			{"43", "49-6"},
			{"13", "14-1"},
			{"16", "2*8"},
			{"18", "22-4"}
		};

		/// <summary>
		/// Levels 19 to 21 hold twelve pairs. A dividend can exceed its key by any whole factor, as
		/// in "60/20" for 3.
		/// </summary>
		public static Dictionary <string, string > Level20 = new Dictionary<string, string>()
		{
			{"42", "7*6"},
			{"3", "60/20"},
			{"18", "9*2"},
			{"24", "8*3"},
			{"32", "4*8"},
			{"46", "30+16"},
			{"53", "20+33"},
			{"6", "24/4"},
			{"77", "11*7"},
			{"86", "40+46"},
			{"94", "99-5"},
			{"34", "44-10"}
		};

		public static Dictionary <string, string > Level21 = new Dictionary<string, string>()
		{
			{"48", "18+30"},
			{"7", "63/9"},
			{"35", "7*5"},
			{"45", "5*9"},
			{"47", "53-6"},
			{"57", "62-5"},
			{"61", "11+50"},
			{"72", "8*9"},
			{"87", "99-12"},
			{"98", "90+8"},
			{"85", "50+35"},
			{"25", "75/3"},
		};


		/// <summary>
		/// Levels 22 to 25 hold fifteen pairs each, and every answer in this class stays below 100;
		/// for example "99-1" gives 98.
		/// </summary>
		public static Dictionary <string, string > Level22 = new Dictionary<string, string>()
		{
			{"58", "65-7"},
			{"9", "72/8"},
			{"21", "11+10"},
			{"35", "70/2"},
			{"47", "55-8"},
			{"52", "25+27"},
			{"68", "82-14"},
			{"74", "50+24"},
			{"83", "90-7"},
			{"98", "99-1"},
			{"78", "72+6"},
			{"42", "84/2"},
			{"23", "12+11"},
			{"17", "30-13"},
			{"12", "20-8"},
		};

		public static Dictionary <string, string > Level23 = new Dictionary<string, string>()
		{
			{"58", "25+33"},
			{"3", "9/3"},
			{"48", "61-13"},
			{"32", "8*4"},
			{"25", "75/3"},
			{"57", "61-4"},
			{"61", "55+6"},
			{"72", "68+4"},
			{"88", "10+78"},
			{"95", "85+10"},
			{"63", "7*9"},
			{"78", "60+18"},
			{"52", "25+27"},
			{"76", "80-4"},
			{"43", "86/2"},
			
		};

		public static Dictionary <string, string > Level24 = new Dictionary<string, string>()
		{
			{"62", "31*2"},
			{"4", "36/9"},
			{"24", "72/3"},
			{"17", "5+12"},
			{"48", "8*6"},
			{"32", "4*8"},
			{"44", "50-6"},
			{"57", "25+32"},
			{"37", "34+3"},
			{"5", "10/2"},
			{"2", "50/25"},
			{"69", "33+36"},
			{"73", "80-7"},
			{"81", "9*9"},
			{"93", "45+48"},
		};

		/// <summary>
		/// Operands reach two digits on both sides of the operator, as in "6*12" for 72 and "62-19"
		/// for 43. Any added pair must still use an unused answer, so another way to make 42 would
		/// have to replace "84/2".
		/// </summary>
		public static Dictionary <string, string > Level25 = new Dictionary<string, string>()
		{
			{"64", "20+44"},
			{"7", "63/9"},
			{"84", "90-6"},
			{"72", "6*12"},
			{"12", "48/4"},
			{"43", "62-19"},
			{"32", "64/2"},
			{"34", "15+19"},
			{"42", "84/2"},
			{"54", "25+29"},
			{"66", "22*3"},
			{"23", "46/2"},
			{"47", "56-9"},
			{"95", "98-3"},
			{"99", "45+54"},
		};
	}
}
