/*
 * Picks 12, 10 or 8 distinct pseudo-random numbers from 0 through 98. Each method shuffles the
 * whole range by sorting it on random keys, then copies the first N values.
 */
using System;
using System.Linq;

namespace MathEquals
{
    public class RandomIntsHelper
    {
        public static int[] Get12RandomIntsBelow100()
        {
            Random rand = new Random();
            // Range(0, 99) yields 99 values from 0 to 98, and ordering them by random keys
            // shuffles them, so no value repeats in the result.
            var randomIntsBelow100 = Enumerable.Range(0, 99).OrderBy(i => rand.Next()).ToArray();
            var get12ofThem = new int[12];
            for (int i = 0; i < 12; i ++)
                get12ofThem[i] = randomIntsBelow100[i];
            return get12ofThem;
        }

        public static int[] Get10RandomIntsBelow100()
        {
            Random rand = new Random();
            var randomIntsBelow100 = Enumerable.Range(0, 99).OrderBy(i => rand.Next()).ToArray();
            var get10ofThem = new int[10];
            for (int i = 0; i < 10; i++)
                get10ofThem[i] = randomIntsBelow100[i];
            return get10ofThem;
        }

        public static int[] Get8RandomIntsBelow100()
        {
            Random rand = new Random();
            var randomIntsBelow100 = Enumerable.Range(0, 99).OrderBy(i => rand.Next()).ToArray();
            var get8ofThem = new int[8];
            for (int i = 0; i < 8; i++)
                get8ofThem[i] = randomIntsBelow100[i];
            return get8ofThem;
        }
    }
}
