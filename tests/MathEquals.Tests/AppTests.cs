/*
 * Drives the app through a DeviceSession, typing taps and lifecycle commands and checking both the
 * screen text and the log lines the device prints for analytics, sounds, toasts and Android
 * intents. Each test starts on a fresh install, so the home page and the first lifecycle events
 * are those of a first run. The rate and more-apps buttons each open an alert. Its positive button
 * logs a click and sends a VIEW intent, and its negative one only logs a click. Checks on Output
 * see only what the last command printed.
 */
using System.IO;
using Xunit;

namespace MathEquals.Tests
{
    /// <summary>Jobs of the app as a user runs them on the device: start, background, rate, more apps.</summary>
    public class AppTests
    {
        [Fact]
        public void StartShowsTheHomePageAndTracksTheStart()
        {
            using (var device = new DeviceSession())
            {
                Assert.Contains("--- HomePage", device.Screen);
                Assert.Contains("Math Equals", device.Screen);
                // Entries are the numbered lines of the screen in order, with bracketed names for
                // image buttons; the unlock button is there because a fresh install has no full
                // version.
                Assert.Equal(new[] { "Classic", "Two players (greyed)", "Awards", "[apps]", "[unlock_48]", "[very_popular_topic_48]" }, device.Entries());
                Assert.Contains("analytics: event screen.size 1920x1080", device.Output);
                Assert.Contains("analytics: event app.lifecycle lifecycle.onstart", device.Output);
                Assert.Contains("analytics: screen page.home", device.Output);
            }
        }

        [Fact]
        public void SleepAndResumeAreTracked()
        {
            using (var device = new DeviceSession())
            {
                device.Do("sleep");
                Assert.Contains("analytics: event app.lifecycle lifecycle.onsleep", device.Output);
                device.Do("resume");
                Assert.Contains("analytics: event app.lifecycle lifecycle.onresume", device.Output);
                // Output holds only the resume command's lines, so this checks that resuming does
                // not replay the start event.
                Assert.DoesNotContain("lifecycle.onstart", device.Output);
            }
        }

        [Fact]
        public void RateOpensTheStorePageOnlyWhenTheUserAgrees()
        {
            using (var device = new DeviceSession())
            {
                // Tap returns the screen shown after the command, so the alert title can be
                // checked straight away.
                Assert.Contains("--- Alert: Rate Math Equals", device.Tap("[very_popular_topic_48]"));
                Assert.Contains("analytics: event button.click button.rate.click", device.Output);
                device.Tap("Rate");
                Assert.Contains("analytics: event button.click button.rate.click.yes", device.Output);
                Assert.Contains("intent: android.intent.action.VIEW https://play.google.com/store/apps/details?id=com.lanmenia.mathequals", device.Output);

                // A second round opens the alert again to check the refusal path; Cancel returns
                // to the home page.
                device.Tap("[very_popular_topic_48]");
                Assert.Contains("--- HomePage", device.Tap("Cancel"));
                Assert.Contains("button.rate.click.no", device.Output);
                // Output now holds only the Cancel tap's lines, so no intent was sent for the
                // refusal.
                Assert.DoesNotContain("intent:", device.Output);
            }
        }

        [Fact]
        public void MoreAppsOpensTheDeveloperPageOnlyWhenTheUserAgrees()
        {
            using (var device = new DeviceSession())
            {
                Assert.Contains("--- Alert: More apps", device.Tap("[apps]"));
                Assert.Contains("button.moreapps.click", device.Output);
                device.Tap("Yes");
                Assert.Contains("button.moreapps.click.yes", device.Output);
                Assert.Contains("intent: android.intent.action.VIEW https://play.google.com/store/apps/developer?id=Lanmenia+Software", device.Output);

                // Same second round for more apps: after No, the last output must carry no intent.
                device.Tap("[apps]");
                device.Tap("No");
                Assert.Contains("button.moreapps.click.no", device.Output);
                Assert.DoesNotContain("intent:", device.Output);
            }
        }
    }
}
