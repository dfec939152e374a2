/*
 * Evaluates a two-operand integer expression such as "12-5" by splitting at the first operator
 * found. It checks +, -, / and * in that order, and parses the whole string as one integer when
 * none is present.
 */
using System;

namespace MathEquals
{
    public class StringExpressionHelper
    {
        public static int GetIntValueFromExpression(string input)
        {
            if (input.Contains("+"))
            {
                // Both sides must parse as Int32 or Parse throws FormatException; for example,
                // "3+4" gives 7.
                int index = input.IndexOf("+");
                int value1 = Int32.Parse(input.Substring(0, index));
                int value2 = Int32.Parse(input.Substring(index + 1));
                return value1 + value2;
            }

            if (input.Contains("-"))
            {
                int index = input.IndexOf("-");
                int value1 = Int32.Parse(input.Substring(0, index));
                int value2 = Int32.Parse(input.Substring(index + 1));
                return value1 - value2;
            }

            if (input.Contains("/"))
            {
                int index = input.IndexOf("/");
                int value1 = Int32.Parse(input.Substring(0, index));
                int value2 = Int32.Parse(input.Substring(index + 1));
                // Integer division truncates toward zero, so "7/2" returns 3; a zero divisor
                // throws DivideByZeroException.
                return value1 / value2;
            }

            if (input.Contains("*"))
            {
                int index = input.IndexOf("*");
                int value1 = Int32.Parse(input.Substring(0, index));
                int value2 = Int32.Parse(input.Substring(index + 1));
                return value1 * value2;
            }

            return Int32.Parse(input);
        }
    }
}
