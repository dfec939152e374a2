/*
 * Plays classic mode through DeviceSession and Player, which taps cards by their entry numbers
 * until a result shows. Each test checks the level selection screen, the result popup, the toast
 * and analytics lines, and the rows left in the app's SQLite database. Several tests first build a
 * HOME with Player.Installed, which writes progress rows such as CategoryAddData or Sticker into a
 * quit fresh install. A later level can then be reached without playing the ones before it.
 * Database checks open their own SQLiteConnectionWithLock on DatabasePath while the device is
 * still running.
 */
using System.Linq;
using SQLite.Net;
using Xunit;

namespace MathEquals.Tests
{
    /// <summary>Classic mode on the device: level selection, play, progress and awards.</summary>
    public class ClassicTests
    {
        [Fact]
        public void LevelSelectionShowsLocksAndAnswersLockedWithAnAlert()
        {
            using (var device = new DeviceSession())
            {
                device.Tap("Classic");
                Assert.Contains("analytics: screen page.levelselection", device.Output);
                var entries = device.Entries();
                // The first six entries are the back button and the five category tabs; on a fresh
                // install only the + tab carries no lock.
                Assert.Equal(new[] { "[undo_48]", "+", "- [lock_small]", "x [lock_small]", "/ [lock_small]", "? [lock_small]" }, entries.Take(6));
                // Entry index 6 is the first level: open, with three grey stars.
                Assert.Equal("Level 1 [star_gray_50 star_gray_50 star_gray_50]", entries[6]);
                // Levels 2 to 25 of the first category are locked, so 24 level entries end in a
                // lock.
                Assert.Equal(24, entries.Count(e => e.EndsWith("[lock_small]") && e.StartsWith("Level ")));

                Assert.Contains("--- Alert: Locked", device.Tap("Level 2"));
                Assert.Contains("This level isn't unlocked yet", device.Screen);
                device.Tap("OK");
                // Tapping a locked category answers with an alert naming the level that must be
                // reached first, not with a page.
                Assert.Contains("First you have to unlock category Add - level 21", device.Tap("-"));
                device.Tap("OK");
                Assert.Contains("--- HomePage", device.Tap("[undo_48]"));
            }
        }

        [Fact]
        public void WinningLevel1StoresItsStarsUnlocksLevel2AndEarnsAnAwardOnce()
        {
            using (var device = new DeviceSession())
            {
                device.Tap("Classic");
                device.Tap("Level 1");
                Assert.Contains("analytics: event level.started category.add.level.1", device.Output);
                // The first level's board starts with four face-down cards, that is two pairs.
                Assert.Equal(4, device.Entries().Count(e => e == "[front]"));
                // Zero wrong pairs gives the full three stars, and the first such win also earns
                // an award, announced by a toast.
                Player.Play(device, 0);
                Assert.Contains("Awesome!", device.Screen);
                Assert.Contains("you've earned 3 stars", device.Screen);
                Assert.Contains("toast: Award! You have earned a new award!", device.Output);
                Assert.Contains("analytics: event level.earned.stars category.add.level.1.earned.stars.3", device.Output);

                device.Tap("[cancel_48]");
                // After closing the popup the list shows the earned stars on entry 7, and entry 8,
                // the next level, has lost its lock.
                Assert.Contains("[7] Level 1 [star_48 star_48 star_48]", device.Screen);
                Assert.Contains("[8] Level 2 [star_gray_50 star_gray_50 star_gray_50]", device.Screen);

                // Single() also checks that exactly one award row exists; its EarnDate is kept to
                // compare after a second win.
                var earned = new SQLiteConnectionWithLock(null, new SQLiteConnectionString(device.DatabasePath, false)).Table<Sticker>().Single();
                device.Tap("Level 1");
                Player.Play(device, 0);
                Assert.Contains("Awesome!", device.Screen);
                // Output here is the last pair's reply only; a repeated win shows no award toast.
                Assert.DoesNotContain("toast:", device.Output);
                // The award row keeps its first EarnDate, so winning again neither adds nor
                // re-dates the award.
                Assert.Equal(earned.EarnDate, new SQLiteConnectionWithLock(null, new SQLiteConnectionString(device.DatabasePath, false)).Table<Sticker>().Single().EarnDate);
            }
        }

        [Fact]
        public void LosingALevelShowsGameOverAndStoresNothing()
        {
            // A fresh install each time: the first pair can match by chance and win the level.
            for (int attempt = 0; ; attempt++)
            {
                using (var device = new DeviceSession())
                {
                    device.Tap("Classic");
                    device.Tap("Level 1");
                    // Three wrong pairs are asked for, the first level's limit of 3 in the rules
                    // tests. The game should end on the third one. wrongs tells how many were
                    // actually made.
                    string output = Player.PlayOnce(device, 3, out int wrongs);
                    // Fewer than 3 wrongs means the level was won before the limit, so a new
                    // install is tried. After attempts 0 to 5, the seventh run falls through to
                    // the assertions whatever happens.
                    if (wrongs < 3 && attempt < 6)
                        continue;
                    Assert.Contains("Game over", device.Screen);
                    // PlayOnce returns the output of the last pair, which carries the sound of the
                    // cards flipping back.
                    Assert.Contains("sound: ButtonFlip played", output);
                    Assert.Contains("analytics: event level.earned.stars category.add.level.1.earned.stars.0", output);
                    device.Tap("[cancel_48]");
                    Assert.Contains("Level 1 [star_gray_50 star_gray_50 star_gray_50]", device.Screen);
                    Assert.Contains("Level 2 [lock_small]", device.Screen);
                    // A lost level writes no progress row at all.
                    Assert.Empty(new SQLiteConnectionWithLock(null, new SQLiteConnectionString(device.DatabasePath, false)).Table<CategoryAddData>());
                    return;
                }
            }
        }

        [Fact]
        public void NoFlipBackSoundOnceSoundIsDisabled()
        {
            using (var device = new DeviceSession())
            {
                // Quit stops the device but leaves its data in Home, so the preferences file can
                // be written before a new session starts.
                device.Quit();
                // What SoundControl_Droid.DisableSound stores.
                System.IO.File.WriteAllText(System.IO.Path.Combine(device.Home, "Documents", "shared_prefs", "default_preferences.xml"),
                    "<map><boolean name=\"SoundDisabled\" value=\"true\" /></map>");
                // The inner session reuses the outer one's Home and does not own it; the outer
                // Dispose deletes it.
                using (var again = new DeviceSession(device.Home))
                {
                    again.Tap("Classic");
                    again.Tap("Level 1");
                    Player.Play(again, 1);
                    // AllOutput spans the whole session, so no sound line may appear from the
                    // start onward.
                    Assert.DoesNotContain("sound:", again.AllOutput);
                }
            }
        }

        [Fact]
        public void StarsFollowTheWrongAnswersAgainstTheLimitAndOnlyRise()
        {
            // Levels 1 and 2 are stored with 3 stars and level 3 with 2, so level 4 is open and
            // level 3 shows two filled stars.
            string home = Player.Installed(Player.Levels<CategoryAddData>(1, 2).Concat(Player.Levels<CategoryAddData>(3, 3, 2)).ToArray());
            using (var device = new DeviceSession(home))
            {
                Assert.Contains("Level 3 [star_48 star_48 star_gray_50]", device.Tap("Classic"));
                device.Tap("Level 4");
                // The fourth level allows 6 wrong answers: exactly 3 wrong pairs earn 2 stars, 4
                // earn 1, and 2 earn all 3.
                Player.Play(device, 3, true);
                Assert.Contains("you've earned 2 stars", device.Screen);
                Assert.Contains("[star_48]\n[star_48]\n[star_gray_50]", device.Screen);
                // The redo button restarts the same level from the result popup.
                device.Tap("[redo_48]");
                Assert.Contains("Category: Add - Level: 4", device.Screen);
                Player.Play(device, 4, true);
                Assert.Contains("you've earned 1 star", device.Screen);
                device.Tap("[redo_48]");
                Player.Play(device, 2, true);
                Assert.Contains("you've earned 3 stars", device.Screen);
                device.Tap("[cancel_48]");
                // The stored stars only rise: the 1-star play kept 2, and the 3-star play raised
                // them to 3.
                Assert.Contains("Level 4 [star_48 star_48 star_48]", device.Screen);
            }
        }

        [Fact]
        public void NextLevelOpensTheNextOneAndLevel25EndsTheCategory()
        {
            // Levels 1 to 24 are stored, so the last level, 25, is open.
            string home = Player.Installed(Player.Levels<CategoryAddData>(1, 24).ToArray());
            using (var device = new DeviceSession(home))
            {
                device.Tap("Classic");
                device.Tap("Level 1");
                Player.Play(device, 0);
                // The arrow in the result popup opens the next level of the same category.
                Assert.Contains("Category: Add - Level: 2", device.Tap("[arrow_48]"));

                device.Tap("[undo_48]");
                device.Tap("Level 25");
                Player.Play(device, 0);
                // After the last level the arrow gives a completion alert instead of a new game.
                device.Tap("[arrow_48]");
                Assert.Contains("--- Alert: Well done!", device.Screen);
                Assert.Contains("You have completed all the levels for category Add", device.Screen);
            }
        }

        [Fact]
        public void Level20OfSubtractAnnouncesMultiplyOnce()
        {
            // The first category is done to level 20 and the second to level 19, with a Sticker
            // row of id 100. The x tab is still locked until the second category's level 20 is
            // won.
            string home = Player.Installed(Player.Levels<CategoryAddData>(1, 20).Concat(Player.Levels<CategorySubtractData>(1, 19))
                .Concat(new object[] { new Sticker { StickerId = 100, EarnDate = System.DateTime.Now } }).ToArray());
            using (var device = new DeviceSession(home))
            {
                device.Tap("Classic");
                device.Tap("-");
                Assert.Contains("x [lock_small]", device.Screen);
                device.Tap("Level 20");
                Player.Play(device, 0);
                Assert.Contains("toast: Game category unlocked! You have unlocked game category Multiply", device.Output);
                Assert.Contains("analytics: event category.unlocked category.multiply", device.Output);
                device.Tap("[redo_48]");
                Player.Play(device, 0);
                // The second win's output carries no unlock toast, so the category is announced
                // only once.
                Assert.DoesNotContain("Game category unlocked!", device.Output);
                device.Tap("[cancel_48]");
                // Back on level selection, the x tab now opens without a lock.
                Assert.DoesNotContain("x [lock_small]", device.Tap("x"));
            }
        }

        [Fact]
        public void AllLevelsOfACategoryEarnTheirAwardShownOnTheAwardsPage()
        {
            // All 25 levels of the first category are stored with one star; winning level 1 once
            // more earns the category award.
            string home = Player.Installed(Player.Levels<CategoryAddData>(1, 25, 1).ToArray());
            using (var device = new DeviceSession(home))
            {
                device.Tap("Classic");
                device.Tap("Level 1");
                Player.Play(device, 0);
                Assert.Contains("toast: Award!", device.Output);
                device.Tap("[cancel_48]");
                device.Tap("[undo_48]");
                string awards = device.Tap("Awards");
                Assert.Contains("analytics: screen page.awards", device.Output);
                // Each award row reads title, description and state, split by " | "; an earned
                // award shows its unlock time.
                Assert.Contains("Category Add succeeded | Succeeded all levels for category Add | Unlocked at: ", awards);
                Assert.Contains("[cup new_award]", awards);
                Assert.Contains("Category Subtract succeeded | Succeeded all levels for category Subtract | Not unlocked yet [lock]", awards);
                // The awards page lists 22 award rows.
                Assert.Equal(22, awards.Split('\n').Count(l => l.Contains(" | ")));
                device.Tap("[undo_48]");
                // The new-award marker shows only on the first visit after earning.
                Assert.DoesNotContain("new_award", device.Tap("Awards"));
            }
        }
    }
}
