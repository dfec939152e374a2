/*
 * Checks two-player mode on a device session that has been unlocked by restoring a paid purchase;
 * each test starts from FullVersion. The first test tracks whose turn it is across four pair
 * attempts, and the second plays a whole 16-card game and then checks the result text, the
 * analytics lines and the redo/undo navigation.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace MathEquals.Tests
{
    /// <summary>Two-player mode on the device, behind a purchase the test gives the store.</summary>
    public class TwoPlayerTests
    {
        /// <summary>
        /// The taps must run in this order to restore the paid purchase, and the caller disposes
        /// the returned session with using.
        /// </summary>
        static DeviceSession FullVersion()
        {
            var device = new DeviceSession(null, PurchaseTests.Paid());
            device.Tap("[unlock_48]");
            device.Tap("Restore Purchases");
            device.Tap("OK");
            return device;
        }

        [Fact]
        public void AWrongPairPassesTheTurnAndAMatchKeepsIt()
        {
            using (var device = FullVersion())
            {
                device.Tap("Two players");
                device.Tap("Small - 16 cards");
                Assert.Contains("It is player 1's turn", device.Screen);
                for (int pair = 0; pair < 4; pair++)
                {
                    string turn = device.Screen.Contains("It is player 1's turn") ? "1" : "2";
                    int cards = device.Entries().Count(e => e == "[front]");
                    device.Tap("[front]");
                    Assert.Contains("sound: ButtonFlip played", device.Output);
                    device.Tap("[front]");
                    bool matched = device.Entries().Count(e => e == "[front]") == cards - 2;
                    // A match keeps the current player, and a miss switches them, so player 1
                    // missing gives "2".
                    string next = matched ? turn : (turn == "1" ? "2" : "1");
                    Assert.Contains("It is player " + next + "'s turn", device.Screen);
                }
            }
        }

        [Fact]
        public void AGamePlayedThroughShowsItsResult()
        {
            using (var device = FullVersion())
            {
                device.Tap("Two players");
                device.Tap("Small - 16 cards");
                Assert.Contains("analytics: event twoplayergame.started board.size.16", device.Output);
                Assert.Equal(16, device.Entries().Count(e => e == "[front]"));
                // Plays the board to the end, with wrongs receiving the number of unmatched pairs
                // tried.
                string output = Player.PlayOnce(device, 0, out int wrongs);

                var counts = Regex.Match(device.Screen, @"Player 1 got (\d+) card matches Player 2 got (\d+) card matches");
                int player1 = int.Parse(counts.Groups[1].Value), player2 = int.Parse(counts.Groups[2].Value);
                // 16 cards make 8 pairs, and both players' matches together must cover all of
                // them.
                Assert.Equal(8, player1 + player2);
                Assert.Contains(player1 > player2 ? "Player 1 wins" : player1 < player2 ? "Player 2 wins" : "Draw game", device.Screen);
                Assert.Contains(player1 + " card matches for Player 1", device.Screen);
                // Tries count every pair attempt, so 8 matches plus 3 misses logs "tries.11".
                Assert.Contains("analytics: event twoplayergame.tries.for.game board.size.16.tries." + (8 + wrongs), output);
                Assert.Contains("analytics: event twoplayergame.result", output);

                Assert.Contains("--- Action sheet: Choose board size", device.Tap("[redo_48]"));
                device.Tap("Large - 24 cards");
                Assert.Equal(24, device.Entries().Count(e => e == "[front]"));
                device.Tap("[undo_48]");
                Assert.Contains("--- HomePage", device.Screen);
            }
        }
    }
}
