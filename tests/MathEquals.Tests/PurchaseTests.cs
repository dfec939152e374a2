/*
 * Checks the purchase page, the billing alerts and the full-version gate by running the device
 * with different environments and starting HOMEs. Paid() loads the test assembly's StartupHook
 * into the device process through DOTNET_STARTUP_HOOKS, and passes a product and a held purchase
 * in environment variables. Without it the page shows no price and a purchase ends in an error.
 * StartWith builds a HOME by hand from a preferences file and an optional empty database file, to
 * show how the unlock state is read at start.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace MathEquals.Tests
{
    /// <summary>The purchase page, the billing flows and the full-version gate, on the device.</summary>
    public class PurchaseTests
    {
        /// <summary>
        /// Product id the hook announces and holds a purchase of.
        /// </summary>
        const string Product = "com.lanmenia.mathequals.fullversion";

        /// <summary>The store, through the test's own startup hook, knows the product and holds a purchase of it.</summary>
        internal static Dictionary<string, string> Paid()
        {
            // TEST_STORE_PRODUCT is the id, a space and a display price; that price then shows on
            // the purchase button.
            return new Dictionary<string, string>
            {
                { "DOTNET_STARTUP_HOOKS", typeof(StartupHook).Assembly.Location },
                { "TEST_STORE_PRODUCT", Product + " €0.99" },
                { "TEST_STORE_PURCHASE", "yes" },
            };
        }

        [Fact]
        public void AFreeUserGetsNoPriceAnErrorOnPurchaseAndNothingOnRestore()
        {
            using (var device = new DeviceSession())
            {
                Assert.Contains("--- PurchasePage", device.Tap("[unlock_48]"));
                // Without a known product the button text ends at the line break, with no price
                // after it.
                Assert.Contains("[2] Click here to unlock the full version\n", device.Screen);
                Assert.Contains("--- Alert: Error", device.Tap("Click here"));
                device.Tap("OK");
                // Restoring with nothing to restore stays on the page without an alert.
                Assert.Contains("--- PurchasePage", device.Tap("Restore Purchases"));
                Assert.Contains("--- HomePage", device.Tap("[undo_48]"));
                Assert.Contains("[unlock_48]", device.Screen);
            }
        }

        [Fact]
        public void OfflineBothButtonsSayThereIsNoInternet()
        {
            using (var device = new DeviceSession(offline: true))
            {
                device.Tap("[unlock_48]");
                Assert.Contains("It seems you are not connected to the internet", device.Tap("Click here"));
                device.Tap("OK");
                Assert.Contains("It seems you are not connected to the internet", device.Tap("Restore Purchases"));
            }
        }

        [Fact]
        public void RestoringAPurchaseUnlocksTheFullVersionForGood()
        {
            // Ten levels are stored so that level 11, the first one behind the full-version gate,
            // is next.
            string home = Player.Installed(Player.Levels<CategoryAddData>(1, 10).ToArray());
            using (var device = new DeviceSession(home, Paid()))
            {
                device.Tap("[unlock_48]");
                Assert.Contains("[2] Click here to unlock the full version (€0.99)", device.Screen);
                Assert.Contains("--- Alert: Success", device.Tap("Restore Purchases"));
                Assert.Contains("--- HomePage", device.Tap("OK"));
                // After the restore, Two players is no longer greyed and the unlock button is
                // gone.
                Assert.Equal(new[] { "Classic", "Two players", "Awards", "[apps]", "[very_popular_topic_48]" }, device.Entries());
            }
            // A second session without the store hook on the same HOME shows the full version is
            // kept locally.
            using (var device = new DeviceSession(home))
            {
                Assert.DoesNotContain("[unlock_48]", device.Screen);
                // In the full version Two players asks for a board size instead of leading to the
                // purchase page.
                Assert.Contains("--- Action sheet: Choose board size", device.Tap("Two players"));
                Assert.Contains("--- HomePage", device.Tap("Cancel"));
                device.Tap("Classic");
                Assert.Contains("Category: Add - Level: 11", device.Tap("Level 11"));
            }
        }

        [Fact]
        public void PurchasingThroughTheStoreAnswersSuccess()
        {
            using (var device = new DeviceSession(null, Paid()))
            {
                // On a free install Two players leads to the purchase page, where the store
                // answers the purchase.
                device.Tap("Two players");
                Assert.Contains("--- Alert: Success", device.Tap("Click here"));
                Assert.DoesNotContain("[unlock_48]", device.Tap("OK"));
            }
        }

        [Fact]
        public void AFreeUserIsLedToThePurchasePage()
        {
            string home = Player.Installed(Player.Levels<CategoryAddData>(1, 10).ToArray());
            using (var device = new DeviceSession(home))
            {
                // A free user meets the purchase page from Two players, from level 11, and from
                // the next-level arrow after level 10.
                Assert.Contains("--- PurchasePage", device.Tap("Two players"));
                device.Tap("[undo_48]");
                device.Tap("Classic");
                Assert.Contains("--- PurchasePage", device.Tap("Level 11"));
                device.Tap("[undo_48]");
                device.Tap("Level 10");
                Player.Play(device, 0);
                Assert.Contains("--- PurchasePage", device.Tap("[arrow_48]"));
            }
        }

        static string StartWith(string preferences, bool database)
        {
            // Built by hand, not with Player.Installed, so the app has never run in this HOME
            // before.
            string home = Directory.CreateTempSubdirectory("mathequals-home-").FullName;
            Directory.CreateDirectory(Path.Combine(home, "Documents", "shared_prefs"));
            if (preferences != null)
                File.WriteAllText(Path.Combine(home, "Documents", "shared_prefs", "MathEquals.xml"), preferences);
            // An empty file is enough for the database to exist.
            if (database)
                File.WriteAllText(Path.Combine(home, "Documents", "mathequals.db3"), "");
            // Only the first screen is needed, to see whether the unlock button is there.
            using (var device = new DeviceSession(home))
                return device.Screen;
        }

        [Fact]
        public void TheUnlockerReadsTheStoredFlagAndCountsAnEarlierDatabaseAsOwned()
        {
            // A stored True gives the full version. A stored False wins even with a database
            // present. With no flag at all, an existing database counts as a full version.
            Assert.DoesNotContain("[unlock_48]", StartWith("<map><string name=\"FullVersion\">True</string></map>", false));
            Assert.Contains("[unlock_48]", StartWith("<map><string name=\"FullVersion\">False</string></map>", true));
            Assert.DoesNotContain("[unlock_48]", StartWith(null, true));
        }
    }
}
