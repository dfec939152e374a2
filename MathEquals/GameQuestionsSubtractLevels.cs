/*
 * Holds twenty-five fixed question sets, one per level, mostly subtractions. Each set maps an
 * answer string to the expression that produces it, such as "12" to "22-10". The dictionaries are
 * filled once by collection initializers when the class is first used. The number of pairs per
 * level climbs from two through three, four, six, eight, ten and twelve to fifteen. No key is
 * negative; the smallest is "0", from "1-1" and "17-17".
 */
using System.Collections.Generic;

namespace MathEquals
{
	/// <summary>
	/// Levels are public static, non-readonly fields. They are shared by every reader and can be
	/// reassigned or edited by any caller, with the change seen everywhere afterward.
	/// </summary>
	public class GameQuestionsSubtractLevels
	{
		/// <summary>
		/// Keys are answers and must be unique within one level, because Add throws on a repeat and
		/// that failure would stop the class from initializing. Keys compare ordinally, so "1" and
		/// "01" would be separate answers.
		/// </summary>
		public static Dictionary <string, string >  Level1 = new Dictionary<string, string>()
		{
			{"1", "3-2"},
			{"4", "8-4"}
		};

		public static Dictionary <string, string >  Level2 = new Dictionary<string, string>()
		{
			{"0", "1-1"},
			{"2", "3-1"},
		};

		public static Dictionary <string, string >  Level3 = new Dictionary<string, string>()
		{
			{"6", "9-3"},
			{"4", "10-6"}
		};


		/// <summary>
		/// This is the first three-pair level; the answers 3, 6 and 9 step by three.
		/// </summary>
		public static Dictionary <string, string >  Level4 = new Dictionary<string, string>()
		{			
			{"3", "4-1"},		
			{"6", "9-3"},
			{"9", "12-3"}
		};

		/// <summary>
		/// This level's pairs are written with + rather than -, for example "7+1" for 8; the key is
		/// still the expression's result.
		/// </summary>
		public static Dictionary <string, string >  Level5 = new Dictionary<string, string>()
		{
			{"2", "0+2"},
			{"4", "1+3"},
			{"6", "2+4"},
			{"8", "7+1"}
		};

		public static Dictionary <string, string >  Level6 = new Dictionary<string, string>()
		{
			{"6", "9-3"},
			{"9", "11-2"},
			{"15", "20-5"},
			{"11", "19-8"}			
		};

		public static Dictionary <string, string >  Level7 = new Dictionary<string, string>()
		{
			{"7", "10-3"},
			{"8", "12-4"},
			{"10", "11-1"},
			{"13", "18-5"}
		};

		public static Dictionary <string, string >  Level8 = new Dictionary<string, string>()
		{
			{"10", "19-9"},
			{"12", "22-10"},
			{"14", "23-9"},
			{"15", "17-2"}
		};

		public static Dictionary <string, string > Level9 = new Dictionary<string, string>()
		{
			{"6", "9-3"},
			{"13", "19-6"},
			{"12", "23-11"},
			{"20", "30-10"}
		};

		public static Dictionary <string, string > Level10 = new Dictionary<string, string>()
		{
			{"16", "23-7"},
			{"17", "20-3"},
			{"15", "19-4"},
			{"12", "15-3"},
			{"6", "8-2"},
			{"9", "14-5"}
		};

		/// <summary>
		/// Levels 10 to 12 hold six pairs each. Here the answers step by five from 0 to 25, and
		/// "17-17" shows that a zero difference is a valid entry.
		/// </summary>
		public static Dictionary <string, string > Level11 = new Dictionary<string, string>()
		{
			{"0", "17-17"},
			{"5", "7-2"},
			{"10", "22-12"},
			{"15", "19-4"},
			{"20", "44-24"},
			{"25", "31-6"}
		};

		public static Dictionary <string, string > Level12 = new Dictionary<string, string>()
		{
			{"4", "19-15"},
			{"7", "12-5"},
			{"9", "22-13"},
			{"14", "19-5"},
			{"19", "24-5"},
			{"31", "37-6"}
		};

		/// <summary>
		/// Levels 13 to 15 hold eight pairs each; "8-7" gives the smallest nonzero answer, 1.
		/// </summary>
		public static Dictionary <string, string > Level13 = new Dictionary<string, string>()
		{
			{"17", "26-9"},
			{"23", "29-6"},
			{"15", "20-5"},
			{"12", "18-6"},
			{"4", "6-2"},
			{"10", "17-7"},
			{"5", "8-3"},
			{"1", "8-7"},
		};

		public static Dictionary <string, string > Level14 = new Dictionary<string, string>()
		{
			{"11", "23-12"},
			{"35", "41-6"},
			{"48", "51-3"},
			{"6", "19-13"},
			{"9", "13-4"},
			{"4", "12-8"},
			{"10", "32-22"},
			{"12", "34-22"},

		};

		public static Dictionary <string, string > Level15 = new Dictionary<string, string>()
		{
			{"4", "7-3"},
			{"32", "42-10"},
			{"45", "49-4"},
			{"22", "27-5"},
			{"3", "4-1"},
			{"16", "19-3"},
			{"11", "19-8"},
			{"21", "32-11"},
		};

		/// <summary>
		/// Levels 16 to 18 hold ten pairs each; "90-40" for 50 is the largest difference in this
		/// level.
		/// </summary>
		public static Dictionary <string, string > Level16 = new Dictionary<string, string>()
		{
			{"4", "11-7"},
			{"18", "22-4"},
			{"17", "21-4"},
			{"23", "28-5"},
			{"20", "26-6"},
			{"30", "34-4"},
			{"40", "50-10"},
			{"50", "90-40"},
			{"6", "7-1"},
			{"13", "15-2"}

		};

		public static Dictionary <string, string > Level17 = new Dictionary<string, string>()
		{
			{"1", "3-2"},
			{"12", "17-5"},
			{"33", "38-5"},
			{"44", "48-4"},
			{"55", "60-5"},
			{"66", "70-4"},
			{"77", "80-3"},
			{"88", "95-7"},
			{"24", "32-8"},
			{"7", "19-12"}


		};

		public static Dictionary <string, string > Level18 = new Dictionary<string, string>()
		{
			{"35", "41-6"},
			{"32", "37-5"},
			{"18", "26-8"},
			{"5", "6-1"},
			{"15", "22-7"},
			{"12", "21-9"},
			{"9", "13-4"},
			{"25", "31-6"},
			{"29", "32-3"},
			{"8", "11-3"}

		};

		/// <summary>
		/// Levels 19 to 21 hold twelve pairs each; "46-23" shows a subtraction whose answer equals
		/// its subtrahend, 23.
		/// </summary>
		public static Dictionary <string, string > Level19 = new Dictionary<string, string>()
		{
			{"32", "39-7"},
			{"11", "19-8"},
			{"3", "11-8"},
			{"15", "25-10"},
			{"70", "83-13"},
			{"23", "46-23"},
			{"20", "40-20"},
			{"4", "9-5"},
			{"19", "23-4"},
			{"16", "21-5"},
			{"8", "13-5"},
			{"14", "17-3"}
		};

		public static Dictionary <string, string > Level20 = new Dictionary<string, string>()
		{
			{"31", "34-3"},
			{"26", "29-3"},
			{"15", "20-5"},
			{"36", "37-1"},
			{"7", "11-4"},
			{"14", "21-7"},
			{"3", "9-6"},
			{"24", "27-3"},
			{"18", "25-7"},
			{"9", "13-4"},
			{"95", "98-3"},
			{"19", "23-4"}
		};

		public static Dictionary <string, string > Level21 = new Dictionary<string, string>()
		{
			{"85", "91-6"},
			{"33", "36-3"},
			{"63", "65-2"},
			{"44", "49-5"},
			{"21", "23-2"},
			{"78", "90-12"},
			{"15", "20-5"},
			{"47", "51-4"},
			{"92", "94-2"},
			{"8", "12-4"},
			{"14", "15-1"},
			{"20", "20-0"},

		};

		/// <summary>
		/// Levels 22 to 25 hold fifteen pairs each. "99-0" shows that subtracting zero is allowed.
		/// "58" appears here and again in Level23 without conflict, because uniqueness applies only
		/// inside one dictionary.
		/// </summary>
		public static Dictionary <string, string > Level22 = new Dictionary<string, string>()
		{
			{"27", "31-4"},
			{"34", "35-1"},
			{"46", "51-5"},
			{"58", "64-6"},
			{"69", "70-1"},
			{"74", "78-4"},
			{"87", "89-2"},
			{"99", "99-0"},
			{"15", "22-7"},
			{"13", "20-7"},
			{"9", "11-2"},
			{"2", "5-3"},
			{"78", "80-2"},
			{"49", "53-4"},
			{"32", "35-3"}

		};

		public static Dictionary <string, string > Level23 = new Dictionary<string, string>()
		{
			{"18", "25-7"},
			{"7", "10-3"},
			{"5", "6-1"},
			{"56", "58-2"},
			{"93", "95-2"},
			{"81", "85-4"},
			{"72", "80-8"},
			{"58", "64-6"},
			{"47", "52-5"},
			{"32", "37-5"},
			{"39", "45-6"},
			{"77", "97-20"},
			{"87", "90-3"},
			{"23", "29-6"},
			{"29", "31-2"},
		};

		/// <summary>
		/// Levels 24 and 25 list their keys from largest to smallest. However, a Dictionary's
		/// enumeration order is not guaranteed to follow insertion order, so nothing should rely on
		/// that listing order.
		/// </summary>
		public static Dictionary <string, string > Level24 = new Dictionary<string, string>()
		{
			{"97", "99-2"},
			{"91", "95-4"},
			{"88", "94-6"},
			{"81", "85-4"},
			{"77", "80-3"},
			{"71", "75-4"},
			{"63", "64-1"},
			{"54", "61-7"},
			{"49", "53-4"},
			{"43", "63-20"},
			{"30", "41-11"},
			{"29", "59-30"},
			{"26", "35-9"},
			{"17", "30-13"},
			{"12", "13-1"},
		};

		/// <summary>
		/// The answers here run from 98 down to 26, and each key is below its minuend; for example
		/// "98-50" gives 48.
		/// </summary>
		public static Dictionary <string, string > Level25 = new Dictionary<string, string>()
		{
			{"98", "99-1"},
			{"97", "99-2"},
			{"85", "89-4"},
			{"84", "87-3"},
			{"76", "81-5"},
			{"73", "83-10"},
			{"68", "75-7"},
			{"66", "71-5"},
			{"57", "77-20"},
			{"52", "73-21"},
			{"48", "98-50"},
			{"42", "49-7"},
			{"37", "41-4"},
			{"31", "39-8"},
			{"26", "33-7"},
		};
	}
}
