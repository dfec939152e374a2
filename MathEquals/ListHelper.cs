/*
 * Extends any IList with an in-place Fisher–Yates shuffle.
 */
using System;
using System.Collections.Generic;

namespace MathEquals
{
    public static class ListHelper
    {
        public static void Shuffle<T>(this IList<T> list)
        {
            Random rng = new Random();
            int n = list.Count;
            while (n > 1)
            {
                n--;
                // k ranges from 0 to n inclusive, so an item may stay in place; for Count 3, n
                // takes 2 then 1.
                int k = rng.Next(n + 1);
                T value = list[k];
                list[k] = list[n];
                list[n] = value;
            }
        }
    }
}
