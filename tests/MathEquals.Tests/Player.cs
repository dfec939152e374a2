using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using SQLite.Net;

namespace MathEquals.Tests
{
    /// <summary>
    /// A player with a perfect memory: turns unknown cards, pairs cards it has seen, and makes
    /// exactly the number of wrong pairs asked for (it never needs more than it is asked for on
    /// the boards the tests use).
    /// </summary>
    public static class Player
    {
        static bool IsCard(string entry)
        {
            return entry == "[front]" || entry.EndsWith(" [back]");
        }

        /// <summary>Entry numbers of the cards still on the board of a screen, in board order.</summary>
        static List<(int Number, string Text)> Cards(string screen)
        {
            return Regex.Matches(screen, @"^\[(\d+)\] (.*?)\r?$", RegexOptions.Multiline)
                .Select(m => (int.Parse(m.Groups[1].Value), m.Groups[2].Value))
                .Where(c => IsCard(c.Item2)).ToList();
        }

        static string ValueOf(string text)
        {
            return text.EndsWith(" [back]") ? text.Substring(0, text.Length - 7) : null;
        }

        static bool Same(string a, string b)
        {
            return StringExpressionHelper.GetIntValueFromExpression(a) == StringExpressionHelper.GetIntValueFromExpression(b);
        }

        /// <summary>
        /// Plays the game until its result shows with at least (or exactly) this many wrong pairs;
        /// a game that went otherwise by chance (first pairs matched, leaving too few cards to go
        /// wrong; or cards not yet seen made more) is restarted from the result popup. Returns the
        /// output of the last pair.
        /// </summary>
        public static string Play(DeviceSession device, int wrongPairs, bool exactly = false)
        {
            for (int attempt = 0; ; attempt++)
            {
                string output = PlayOnce(device, wrongPairs, out int wrongs);
                if (wrongs == wrongPairs || (wrongs > wrongPairs && !exactly) || attempt == 20)
                    return output;
                device.Tap("[redo_48]");
            }
        }

        /// <summary>Plays the game once until its result shows; wrongs is the number of wrong pairs made.</summary>
        public static string PlayOnce(DeviceSession device, int wrongPairs, out int wrongs)
        {
            var known = new List<string>(Cards(device.Screen).Select(c => (string)null));
            int made = 0;
            string output = device.Output;
            while (Cards(device.Screen).Count > 0 && !device.Screen.Contains("Game over") && !device.Screen.Contains("Awesome!"))
            {
                var open = Enumerable.Range(0, known.Count).ToList();
                int first = -1, second = -1;
                foreach (int i in open.Where(i => known[i] != null))
                    foreach (int j in open.Where(j => j > i && known[j] != null))
                        if (first < 0 && (made < wrongPairs ? !Same(known[i], known[j]) : Same(known[i], known[j])))
                        {
                            first = i;
                            second = j;
                        }
                if (first < 0)
                {
                    first = open.First(i => known[i] == null);
                    device.Tap(Cards(device.Screen)[first].Number.ToString());
                    known[first] = ValueOf(Cards(device.Screen)[first].Text);
                    var partner = open.Where(k => k != first && known[k] != null && (made < wrongPairs ? !Same(known[k], known[first]) : Same(known[k], known[first])));
                    second = partner.Concat(open.Where(k => k != first && known[k] == null)).Concat(open.Where(k => k != first)).First();
                }
                else
                    device.Tap(Cards(device.Screen)[first].Number.ToString());
                int cardsBefore = known.Count;
                int number = Cards(device.Screen)[second].Number;
                device.Tap(number.ToString());
                output = device.Output;
                if (Cards(device.Screen).Count == cardsBefore - 2)
                {
                    known.RemoveAt(Math.Max(first, second));
                    known.RemoveAt(Math.Min(first, second));
                }
                else
                {
                    // The wrong pair shows while the app pauses, before the cards turn back.
                    if (known[second] == null)
                        known[second] = ValueOf(Cards(output.Substring(0, output.IndexOf("--- waiting")))[second].Text);
                    made++;
                }
            }
            wrongs = made;
            return output;
        }

        /// <summary>
        /// A fresh install that has run once (free version stored), then quit, with these rows
        /// written into its database; returns its HOME.
        /// </summary>
        public static string Installed(params object[] rows)
        {
            using (var device = new DeviceSession())
            {
                device.Quit();
                var connection = new SQLiteConnectionWithLock(null, new SQLiteConnectionString(device.DatabasePath, false));
                foreach (var row in rows)
                    connection.InsertOrReplace(row);
                return device.KeepHome();
            }
        }

        public static IEnumerable<object> Levels<T>(int from, int to, int stars = 3) where T : new()
        {
            for (int level = from; level <= to; level++)
            {
                dynamic row = new T();
                row.Level = level;
                row.StarsEarned = stars;
                row.NumberOfTries = 2;
                yield return row;
            }
        }
    }
}
