/*
 * Returns how many wrong answers a level allows, chosen by game category and level number through
 * chains of ifs. Add, Subtract, Multiply, Divide and Random each have a branch covering levels
 * 1–25. Caps rise in groups of three levels through level 18, then in pairs, with level 25 alone
 * at 36. Add starts at 3 for levels 1–3 where the other four start at 4, and every later value is
 * the same in all five branches. A level outside 1–25, or a category that no branch matches, ends
 * at the default of 10.
 */
using System;
namespace MathEquals
{
    /// <summary>
    /// Instances hold no state, and the one method is static, so calling it needs no object.
    /// </summary>
    public class WrongAnswerHelper
    {
        public WrongAnswerHelper()
        {
            
        }

        /// <summary>
        /// Example: Subtract at level 14 falls in the 13–15 group and returns 16. Add at level 2
        /// returns 3. Divide at level 26 matches no if in its branch and drops through to 10.
        /// </summary>
        public static int GetMaximumWrongAnswersPerLevel(GameCategory gameCategory, int level)
        {
            if (gameCategory == GameCategory.Add)
            {
                // Add's first three levels allow 3 wrong answers, one fewer than the same levels
                // in every other category.
                if (level == 1) return 3;
                if (level == 2) return 3;
                if (level == 3) return 3;

                if (level == 4) return 6;
                if (level == 5) return 6;
                if (level == 6) return 6;

                if (level == 7) return 8;
                if (level == 8) return 8;
                if (level == 9) return 8;

                // The cap goes from 8 to 12 here, and from this group on each step adds 4, up to
                // 36.
                if (level == 10) return 12;
                if (level == 11) return 12;
                if (level == 12) return 12;

                if (level == 13) return 16;
                if (level == 14) return 16;
                if (level == 15) return 16;

                if (level == 16) return 20;
                if (level == 17) return 20;
                if (level == 18) return 20;

                // From level 19 the groups shrink to two levels each, so the cap rises faster per
                // level.
                if (level == 19) return 24;
                if (level == 20) return 24;

                if (level == 21) return 28;
                if (level == 22) return 28;

                if (level == 23) return 32;
                if (level == 24) return 32;

                // Level 25 stands alone with the highest cap, 36.
                if (level == 25) return 36;
            }

			else if (gameCategory == GameCategory.Subtract) 
			{
				// Subtract begins at 4, and its values from level 4 on match Add's.
				if (level == 1) return 4;
				if (level == 2) return 4;
				if (level == 3) return 4;

				if (level == 4) return 6;
				if (level == 5) return 6;
				if (level == 6) return 6;

				if (level == 7) return 8;
				if (level == 8) return 8;
				if (level == 9) return 8;

				if (level == 10) return 12;
				if (level == 11) return 12;
				if (level == 12) return 12;

				if (level == 13) return 16;
				if (level == 14) return 16;
				if (level == 15) return 16;

				if (level == 16) return 20;
				if (level == 17) return 20;
				if (level == 18) return 20;

				if (level == 19) return 24;
				if (level == 20) return 24;

				if (level == 21) return 28;
				if (level == 22) return 28;

				if (level == 23) return 32;
				if (level == 24) return 32;

				if (level == 25) return 36;
			}

            else if (gameCategory == GameCategory.Multiply)
            {
                if (level == 1) return 4;
				if (level == 2) return 4;
				if (level == 3) return 4;

				if (level == 4) return 6;
				if (level == 5) return 6;
				if (level == 6) return 6;

				if (level == 7) return 8;
				if (level == 8) return 8;
				if (level == 9) return 8;

				if (level == 10) return 12;
				if (level == 11) return 12;
				if (level == 12) return 12;

				if (level == 13) return 16;
				if (level == 14) return 16;
				if (level == 15) return 16;

				if (level == 16) return 20;
				if (level == 17) return 20;
				if (level == 18) return 20;

				if (level == 19) return 24;
				if (level == 20) return 24;

				if (level == 21) return 28;
				if (level == 22) return 28;

				if (level == 23) return 32;
				if (level == 24) return 32;

                if (level == 25) return 36;
            }

			else if (gameCategory == GameCategory.Divide)
			{
				if (level == 1) return 4;
				if (level == 2) return 4;
				if (level == 3) return 4;

				if (level == 4) return 6;
				if (level == 5) return 6;
				if (level == 6) return 6;

				if (level == 7) return 8;
				if (level == 8) return 8;
				if (level == 9) return 8;

				if (level == 10) return 12;
				if (level == 11) return 12;
				if (level == 12) return 12;

				if (level == 13) return 16;
				if (level == 14) return 16;
				if (level == 15) return 16;

				if (level == 16) return 20;
				if (level == 17) return 20;
				if (level == 18) return 20;

				if (level == 19) return 24;
				if (level == 20) return 24;

				if (level == 21) return 28;
				if (level == 22) return 28;

				if (level == 23) return 32;
				if (level == 24) return 32;

				if (level == 25) return 36;
			}

			else if (gameCategory == GameCategory.Random)
			{
				// Random uses the same caps as Subtract, Multiply and Divide.
				if (level == 1) return 4;
				if (level == 2) return 4;
				if (level == 3) return 4;

				if (level == 4) return 6;
				if (level == 5) return 6;
				if (level == 6) return 6;

				if (level == 7) return 8;
				if (level == 8) return 8;
				if (level == 9) return 8;

				if (level == 10) return 12;
				if (level == 11) return 12;
				if (level == 12) return 12;

				if (level == 13) return 16;
				if (level == 14) return 16;
				if (level == 15) return 16;

				if (level == 16) return 20;
				if (level == 17) return 20;
				if (level == 18) return 20;

				if (level == 19) return 24;
				if (level == 20) return 24;

				if (level == 21) return 28;
				if (level == 22) return 28;

				if (level == 23) return 32;
				if (level == 24) return 32;

                if (level == 25) return 36;
            }
			// Reached when no branch returned, as for a level of 0, a level above 25, or an
			// unmatched category. The result, 10, is above the caps for levels 1–9 and below those
			// from level 10 on.
			return 10;
        }

    }
}
