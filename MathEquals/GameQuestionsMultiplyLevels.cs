/*
 * Holds twenty-five fixed multiplication question sets, one per level. Each set maps an answer
 * string to the expression that produces it, such as "15" to "5*3". The sets are built once, when
 * the class is first used, by collection initializers that call Add for each pair. The number of
 * pairs grows with the level: two for levels 1 to 3, then three, four, six, eight, ten, twelve,
 * and fifteen for levels 22 to 25. Nothing here evaluates an expression; each key is the product
 * written out.
 */
using System.Collections.Generic;

namespace MathEquals
{
	/// <summary>
	/// Levels are public static fields that are not readonly. Every reader therefore shares the
	/// same dictionary objects, and any caller can reassign a level or add and remove pairs, which
	/// changes it for all later readers.
	/// </summary>
	public class GameQuestionsMultiplyLevels
	{
		/// <summary>
		/// Keys are the answers and must be unique within a level. Add throws ArgumentException on
		/// a repeated key, which would make the class fail to initialize on first use. Keys compare
		/// with the default ordinal string comparer, so "8" and "08" would count as different
		/// answers.
		/// </summary>
		public static Dictionary <string, string >  Level1 = new Dictionary<string, string>()
		{
			{"3", "1*3"},
			{"8", "4*2"},
		};

		public static Dictionary <string, string >  Level2 = new Dictionary<string, string>()
		{
			{"15", "5*3"},
			{"6", "3*2"},
		};

		public static Dictionary <string, string >  Level3 = new Dictionary<string, string>()
		{
			{"18", "9*2"},
			{"21", "7*3"},
		};


		/// <summary>
		/// This is the first level with three pairs; the factor 1 in "1*12" still gives the key 12.
		/// </summary>
		public static Dictionary <string, string >  Level4 = new Dictionary<string, string>()
		{	
			{"12", "1*12"},		
			{"8", "2*4"},
			{"24", "8*3"}
		};

		/// <summary>
		/// Levels 5 to 9 hold four pairs each.
		/// </summary>
		public static Dictionary <string, string >  Level5 = new Dictionary<string, string>()
		{
			{"30", "5*6"},
			{"8", "2*4"},
			{"5", "5*1"},
			{"12", "4*3"}

		};

		public static Dictionary <string, string >  Level6 = new Dictionary<string, string>()
		{
			{"16", "8*2"},
			{"21", "7*3"},
			{"6", "2*3"},
			{"17", "17*1"}

		};

		public static Dictionary <string, string >  Level7 = new Dictionary<string, string>()
		{
			{"56", "7*8"},
			{"81", "9*9"},
			{"15", "3*5"},
			{"24", "8*3"}
		};

		public static Dictionary <string, string >  Level8 = new Dictionary<string, string>()
		{
			{"36", "6*6"},
			{"12", "4*3"},
			{"42", "6*7"},
			{"40", "8*5"}
		};

		public static Dictionary <string, string > Level9 = new Dictionary<string, string>()
		{
			{"24", "8*3"},
			{"28", "7*4"},
			{"32", "8*4"},
			{"36", "9*4"}
		};

		/// <summary>
		/// Levels 10 to 12 hold six pairs each, and every operand in them is a single digit; for
		/// example "6*9" gives the key 54.
		/// </summary>
		public static Dictionary <string, string > Level10 = new Dictionary<string, string>()
		{
			{"5", "5*1"},
			{"16", "2*8"},
			{"54", "6*9"},
			{"18", "6*3"},
			{"28", "7*4"},
			{"48", "8*6"}
		};

		public static Dictionary <string, string > Level11 = new Dictionary<string, string>()
		{
			{"14", "7*2"},
			{"9", "9*1"},
			{"15", "5*3"},
			{"64", "8*8"},
			{"8", "2*4"},
			{"48", "8*6"}
		};

		/// <summary>
		/// The zero case shows that the key is the product, not an operand: "0*7" maps to "0". A
		/// level can therefore hold only one pair whose product is zero.
		/// </summary>
		public static Dictionary <string, string > Level12 = new Dictionary<string, string>()
		{
			{"21", "7*3"},
			{"12", "2*6"},
			{"15", "3*5"},
			{"54", "9*6"},
			{"28", "7*4"},
			{"0", "0*7"}
		};

		public static Dictionary <string, string > Level13 = new Dictionary<string, string>()
		{
			{"8", "2*4"},
			{"56", "8*7"},
			{"24", "6*4"},
			{"21", "7*3"},
			{"10", "2*5"},
			{"63", "9*7"},
			{"6", "3*2"},
			{"18", "6*3"}
		};

		/// <summary>
		/// Larger factors such as 12 and 34 appear here, but the key is still the product, so
		/// "34*0" maps to "0".
		/// </summary>
		public static Dictionary <string, string > Level14 = new Dictionary<string, string>()
		{
			{"24", "6*4"},
			{"14", "2*7"},
			{"8", "4*2"},
			{"42", "7*6"},
			{"32", "8*4"},
			{"36", "12*3"},
			{"0", "34*0"},
			{"54", "6*9"}
		};

		public static Dictionary <string, string > Level15 = new Dictionary<string, string>()
		{
			{"27", "9*3"},
			{"42", "6*7"},
			{"81", "9*9"},
			{"32", "4*8"},
			{"63", "9*7"},
			{"49", "7*7"},
			{"54", "6*9"},
			{"8", "2*4"}
		};

		/// <summary>
		/// Levels 16 to 18 hold ten pairs each; the trailing comma after the last pair is legal C#
		/// and adds no entry.
		/// </summary>
		public static Dictionary <string, string > Level16 = new Dictionary<string, string>()
		{
			{"22", "11*2"},
			{"46", "23*2"},
			{"77", "11*7"},
			{"8", "8*1"},
			{"21", "7*3"},
			{"42", "7*6"},
			{"56", "8*7"},
			{"24", "3*8"},
			{"18", "2*9"},
			{"15", "3*5"},
		};

		public static Dictionary <string, string > Level17 = new Dictionary<string, string>()
		{
			{"40", "8*5"},
			{"21", "3*7"},
			{"28", "4*7"},
			{"8", "2*4"},
			{"42", "14*3"},
			{"90", "10*9"},
			{"30", "6*5"},
			{"63", "7*9"},
			{"56", "7*8"},
			{"9", "9*1"},
		};

		public static Dictionary <string, string > Level18 = new Dictionary<string, string>()
		{
			{"28", "14*2"},
			{"45", "3*15"},
			{"32", "4*8"},
			{"64", "8*8"},
			{"15", "5*3"},
			{"12", "6*2"},
			{"35", "35*1"},
			{"30", "3*10"},
			{"3", "1*3"},
			{"36", "6*6"},
		};

		/// <summary>
		/// Levels 19 to 21 hold twelve pairs each.
		/// </summary>
		public static Dictionary <string, string > Level19 = new Dictionary<string, string>()
		{
			{"49", "7*7"},
			{"56", "8*7"},
			{"39", "13*3"},
			{"32", "16*2"},
			{"16", "4*4"},
			{"12", "4*3"},
			{"35", "7*5"},
			{"24", "3*8"},
			{"18", "2*9"},
			{"48", "8*6"},
			{"63", "7*9"},
			{"80", "10*8"}
		};

		public static Dictionary <string, string > Level20 = new Dictionary<string, string>()
		{
			{"56", "8*7"},
			{"15", "3*5"},
			{"30", "6*5"},
			{"54", "9*6"},
			{"14", "2*7"},
			{"5", "1*5"},
			{"60", "10*6"},
			{"27", "9*3"},
			{"40", "8*5"},
			{"24", "12*2"},
			{"77", "11*7"},
			{"18", "6*3"},
		};

		public static Dictionary <string, string > Level21 = new Dictionary<string, string>()
		{
			{"56", "7*8"},
			{"18", "3*6"},
			{"45", "9*5"},
			{"49", "7*7"},
			{"30", "6*5"},
			{"72", "8*9"},
			{"60", "10*6"},
			{"14", "7*2"},
			{"9", "9*1"},
			{"12", "4*3"},
			{"70", "70*1"},
			{"0", "9*0"},
		};


		/// <summary>
		/// Levels 22 to 25 hold fifteen pairs each, the largest sets in this class.
		/// </summary>
		public static Dictionary <string, string > Level22 = new Dictionary<string, string>()
		{
			{"34", "17*2"},
			{"46", "23*2"},
			{"45", "15*3"},
			{"30", "5*6"},
			{"0", "0*3"},
			{"3", "3*1"},
			{"49", "7*7"},
			{"24", "6*4"},
			{"48", "6*8"},
			{"10", "5*2"},
			{"40", "5*8"},
			{"15", "5*3"},
			{"81", "9*9"},
			{"60", "10*6"},
			{"4", "2*2"}
		};


		public static Dictionary <string, string > Level23 = new Dictionary<string, string>()
		{
			{"15", "5*3"},
			{"32", "4*8"},
			{"60", "20*3"},
			{"28", "14*2"},
			{"21", "3*7"},
			{"6", "2*3"},
			{"36", "9*4"},
			{"18", "3*6"},
			{"20", "4*5"},
			{"27", "9*3"},
			{"12", "4*3"},
			{"14", "2*7"},
			{"63", "9*7"},
			{"48", "8*6"},
			{"45", "5*9"},
		};

		public static Dictionary <string, string > Level24 = new Dictionary<string, string>()
		{
			{"75", "25*3"},
			{"42", "6*7"},
			{"39", "13*3"},
			{"19", "19*1"},
			{"49", "7*7"},
			{"14", "7*2"},
			{"18", "6*3"},
			{"9", "9*1"},
			{"16", "8*2"},
			{"20", "5*4"},
			{"24", "3*8"},
			{"12", "2*6"},
			{"81", "9*9"},
			{"56", "7*8"},
			{"30", "6*5"},
		};

		/// <summary>
		/// Two-digit factors such as "76*1", "40*2" and "43*2" sit beside single-digit ones. A new
		/// pair must use an answer not already present, so a second way to make 8 could not be
		/// added next to "8*1".
		/// </summary>
		public static Dictionary <string, string > Level25 = new Dictionary<string, string>()
		{
			{"49", "7*7"},
			{"45", "9*5"},
			{"24", "6*4"},
			{"14", "7*2"},
			{"15", "3*5"},
			{"76", "76*1"},
			{"80", "40*2"},
			{"86", "43*2"},
			{"0", "69*0"},
			{"27", "3*9"},
			{"30", "5*6"},
			{"72", "8*9"},
			{"18", "3*6"},
			{"28", "7*4"},
			{"8", "8*1"},
		};
	}
}
