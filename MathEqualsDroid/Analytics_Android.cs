/*
 * Reports screen views and events from the Android app to Google Analytics, registered through the
 * Xamarin.Forms Dependency attribute so shared code can reach it as IAnalytics. Every method
 * follows the same three steps: build a hit map with ScreenViewBuilder or EventBuilder, copy its
 * entries into a new Dictionary, and pass that dictionary to the tracker returned by
 * MainActivity.GetGoogleAnalyticsTracker. Screen-view methods first set a screen name on that
 * shared tracker. Event methods only fill in a category and an action string, which is often built
 * from the arguments. Nothing is kept between calls except whatever state the tracker itself
 * holds.
 */
using Xamarin.Forms;

using Android.Gms.Analytics;
using Android.Gms.Analytics.HitBuilders;

using System.Collections.Generic;

[assembly: Dependency(typeof(MathEquals.Droid.Analytics_Android))]

namespace MathEquals.Droid
{
    /// <summary>
    /// Holds no state of its own; every method asks MainActivity for the tracker at call time
    /// rather than caching it.
    /// </summary>
    public class Analytics_Android : IAnalytics
    {
        /// <summary>
        /// Kept parameterless so DependencyService can create the instance.
        /// </summary>
        public Analytics_Android()
        {
        }

        public void TrackHomePageOpened()
        {
            // The screen name is set on the tracker, not on the hit, so it must come before Send;
            // it also stays on the tracker and goes with later hits from the same tracker until
            // another screen method replaces it.
            MainActivity.GetGoogleAnalyticsTracker().SetScreenName("page.home");

            // A screen-view hit built here carries no screen field of its own; the name it is
            // reported under comes from the tracker setting just above.
            IDictionary<string, string> analyticsParameters = new ScreenViewBuilder().Build();
            // Receives each built entry; the keys come from a single map and so are unique, which
            // means Add cannot throw on a duplicate.
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            foreach (string key in analyticsParameters.Keys)
            {
                parameters.Add(key, analyticsParameters[key]);
            }

            // There is no try/catch here, so any exception from Send reaches the calling page.
            MainActivity.GetGoogleAnalyticsTracker().Send(parameters);
        }

        /// <summary>
        /// Same sequence as TrackHomePageOpened with only the screen name changed, so any change to
        /// how hits are built has to be repeated in every one of these copies.
        /// </summary>
        public void TrackTwoPlayerGamePageOpened()
        {
            MainActivity.GetGoogleAnalyticsTracker().SetScreenName("page.twoplayergame");

            IDictionary<string, string> analyticsParameters = new ScreenViewBuilder().Build();
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            foreach (string key in analyticsParameters.Keys)
            {
                parameters.Add(key, analyticsParameters[key]);
            }

            MainActivity.GetGoogleAnalyticsTracker().Send(parameters);
        }

        public void TrackClassicGamePageOpened()
        {
            MainActivity.GetGoogleAnalyticsTracker().SetScreenName("page.classicgame");

            IDictionary<string, string> analyticsParameters = new ScreenViewBuilder().Build();
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            foreach (string key in analyticsParameters.Keys)
            {
                parameters.Add(key, analyticsParameters[key]);
            }

            MainActivity.GetGoogleAnalyticsTracker().Send(parameters);
        }

        public void TrackLevelSelectionPageOpened()
        {
            MainActivity.GetGoogleAnalyticsTracker().SetScreenName("page.levelselection");

            IDictionary<string, string> analyticsParameters = new ScreenViewBuilder().Build();
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            foreach (string key in analyticsParameters.Keys)
            {
                parameters.Add(key, analyticsParameters[key]);
            }

            MainActivity.GetGoogleAnalyticsTracker().Send(parameters);
        }

        /// <summary>
        /// Each of the five screen-view methods leaves its name on the shared tracker, so whichever
        /// ran most recently decides the screen name attached to later event hits.
        /// </summary>
        public void TrackAwardsPageOpened()
        {
            MainActivity.GetGoogleAnalyticsTracker().SetScreenName("page.awards");

            IDictionary<string, string> analyticsParameters = new ScreenViewBuilder().Build();
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            foreach (string key in analyticsParameters.Keys)
            {
                parameters.Add(key, analyticsParameters[key]);
            }

            MainActivity.GetGoogleAnalyticsTracker().Send(parameters);
        }

        /// <summary>
        /// Reports the display size as an event whose action is the width, an x, then the height:
        /// 1920 and 1080 give "1920x1080".
        /// </summary>
        public void TrackScreenSize(int width, int height)
        {
            // Skips the hit entirely when either dimension is zero, so a 0x1080 reading sends
            // nothing; negative values are not filtered and are sent as given.
            if (width != 0 && height != 0)
            {
                IDictionary<string, string> analyticsParameters = new EventBuilder().SetCategory("screen.size").SetAction(width + "x" + height).Build();
                Dictionary<string, string> parameters = new Dictionary<string, string>();

                foreach (string key in analyticsParameters.Keys)
                {
                    parameters.Add(key, analyticsParameters[key]);
                }

                MainActivity.GetGoogleAnalyticsTracker().Send(parameters);
            }
        }

        /// <summary>
        /// The three lifecycle events share the category "app.lifecycle" and differ only in their
        /// action, so reports can group them together.
        /// </summary>
        public void TrackAppOnStart()
        {
            IDictionary<string, string> analyticsParameters = new EventBuilder().SetCategory("app.lifecycle").SetAction("lifecycle.onstart").Build();
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            foreach (string key in analyticsParameters.Keys)
            {
                parameters.Add(key, analyticsParameters[key]);
            }

            MainActivity.GetGoogleAnalyticsTracker().Send(parameters);
        }

        public void TrackAppOnSleep()
        {
            IDictionary<string, string> analyticsParameters = new EventBuilder().SetCategory("app.lifecycle").SetAction("lifecycle.onsleep").Build();
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            foreach (string key in analyticsParameters.Keys)
            {
                parameters.Add(key, analyticsParameters[key]);
            }

            MainActivity.GetGoogleAnalyticsTracker().Send(parameters);
        }

        public void TrackAppOnResume()
        {
            IDictionary<string, string> analyticsParameters = new EventBuilder().SetCategory("app.lifecycle").SetAction("lifecycle.onresume").Build();
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            foreach (string key in analyticsParameters.Keys)
            {
                parameters.Add(key, analyticsParameters[key]);
            }

            MainActivity.GetGoogleAnalyticsTracker().Send(parameters);
        }

        /// <summary>
        /// The award name becomes the action exactly as given, with no prefix or case change,
        /// unlike the category-based events below.
        /// </summary>
        public void TrackAwardEarned(string awardName)
        {
            IDictionary<string, string> analyticsParameters = new EventBuilder().SetCategory("award.earned").SetAction(awardName).Build();
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            foreach (string key in analyticsParameters.Keys)
            {
                parameters.Add(key, analyticsParameters[key]);
            }

            MainActivity.GetGoogleAnalyticsTracker().Send(parameters);
        }

        /// <summary>
        /// Builds the action from the lowercased category and the raw level: category "Addition"
        /// with level "3" gives "category.addition.level.3". A null category throws at ToLower
        /// before anything is sent, and level is not lowercased.
        /// </summary>
        public void TrackLevelStarted(string category, string level)
        {
            IDictionary<string, string> analyticsParameters = new EventBuilder().SetCategory("level.started").SetAction("category." + category.ToLower() + ".level." + level).Build();
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            foreach (string key in analyticsParameters.Keys)
            {
                parameters.Add(key, analyticsParameters[key]);
            }

            MainActivity.GetGoogleAnalyticsTracker().Send(parameters);
        }

        /// <summary>
        /// A board size of 4 gives the action "board.size.4".
        /// </summary>
        public void TrackTwoPlayerModeStartedWithBoardSize(int boardSize)
        {
            IDictionary<string, string> analyticsParameters = new EventBuilder().SetCategory("twoplayergame.started").SetAction("board.size." + boardSize).Build();
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            foreach (string key in analyticsParameters.Keys)
            {
                parameters.Add(key, analyticsParameters[key]);
            }

            MainActivity.GetGoogleAnalyticsTracker().Send(parameters);
        }

        /// <summary>
        /// Puts both numbers into the action: board size 4 and 7 tries give "board.size.4.tries.7",
        /// so each pair of size and tries shows up as its own action.
        /// </summary>
        public void TrackNumberOfTriesForTwoPlayerGamemode(int boardSize, int tries)
        {
            IDictionary<string, string> analyticsParameters = new EventBuilder().SetCategory("twoplayergame.tries.for.game").SetAction("board.size." + boardSize + ".tries." + tries).Build();
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            foreach (string key in analyticsParameters.Keys)
            {
                parameters.Add(key, analyticsParameters[key]);
            }

            MainActivity.GetGoogleAnalyticsTracker().Send(parameters);
        }

        /// <summary>
        /// Extends the TrackLevelStarted action with the star count: "Addition", "3" and 2 give
        /// "category.addition.level.3.earned.stars.2". The category is lowercased, and a null
        /// category throws before sending.
        /// </summary>
        public void TrackStarsEarnedForLevel(string category, string level, int stars)
        {
            IDictionary<string, string> analyticsParameters = new EventBuilder().SetCategory("level.earned.stars").SetAction("category." + category.ToLower() + ".level." + level + ".earned.stars." + stars).Build();
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            foreach (string key in analyticsParameters.Keys)
            {
                parameters.Add(key, analyticsParameters[key]);
            }

            MainActivity.GetGoogleAnalyticsTracker().Send(parameters);
        }

        /// <summary>
        /// "Addition" gives the action "category.addition", the same prefix the level events use.
        /// </summary>
        public void TrackCategoryUnlocked(string category)
        {
            IDictionary<string, string> analyticsParameters = new EventBuilder().SetCategory("category.unlocked").SetAction("category." + category.ToLower()).Build();
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            foreach (string key in analyticsParameters.Keys)
            {
                parameters.Add(key, analyticsParameters[key]);
            }

            MainActivity.GetGoogleAnalyticsTracker().Send(parameters);
        }

        /// <summary>
        /// All six button methods use the category "button.click". The rate and more-apps actions
        /// each have a bare click form plus .yes and .no forms, so the press itself and the later
        /// answer are counted as separate events.
        /// </summary>
        public void TrackButtonRateClicked()
        {
            IDictionary<string, string> analyticsParameters = new EventBuilder().SetCategory("button.click").SetAction("button.rate.click").Build();
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            foreach (string key in analyticsParameters.Keys)
            {
                parameters.Add(key, analyticsParameters[key]);
            }

            MainActivity.GetGoogleAnalyticsTracker().Send(parameters);
        }

        public void TrackButtonRateYesClicked()
        {
            IDictionary<string, string> analyticsParameters = new EventBuilder().SetCategory("button.click").SetAction("button.rate.click.yes").Build();
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            foreach (string key in analyticsParameters.Keys)
            {
                parameters.Add(key, analyticsParameters[key]);
            }

            MainActivity.GetGoogleAnalyticsTracker().Send(parameters);
        }

        public void TrackButtonRateNoClicked()
        {
            IDictionary<string, string> analyticsParameters = new EventBuilder().SetCategory("button.click").SetAction("button.rate.click.no").Build();
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            foreach (string key in analyticsParameters.Keys)
            {
                parameters.Add(key, analyticsParameters[key]);
            }

            MainActivity.GetGoogleAnalyticsTracker().Send(parameters);
        }

        public void TrackButtonMoreAppsClicked()
        {
            IDictionary<string, string> analyticsParameters = new EventBuilder().SetCategory("button.click").SetAction("button.moreapps.click").Build();
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            foreach (string key in analyticsParameters.Keys)
            {
                parameters.Add(key, analyticsParameters[key]);
            }

            MainActivity.GetGoogleAnalyticsTracker().Send(parameters);
        }

        public void TrackButtonMoreAppsYesClicked()
        {
            IDictionary<string, string> analyticsParameters = new EventBuilder().SetCategory("button.click").SetAction("button.moreapps.click.yes").Build();
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            foreach (string key in analyticsParameters.Keys)
            {
                parameters.Add(key, analyticsParameters[key]);
            }

            MainActivity.GetGoogleAnalyticsTracker().Send(parameters);
        }

        public void TrackButtonMoreAppsNoClicked()
        {
            IDictionary<string, string> analyticsParameters = new EventBuilder().SetCategory("button.click").SetAction("button.moreapps.click.no").Build();
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            foreach (string key in analyticsParameters.Keys)
            {
                parameters.Add(key, analyticsParameters[key]);
            }

            MainActivity.GetGoogleAnalyticsTracker().Send(parameters);
        }

        /// <summary>
        /// The three result methods share the category "twoplayergame.result"; the outcome alone is
        /// the action, with no board size attached.
        /// </summary>
        public void TrackMultiplayerWinForPlayer1()
        {
            IDictionary<string, string> analyticsParameters = new EventBuilder().SetCategory("twoplayergame.result").SetAction("player1wins").Build();
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            foreach (string key in analyticsParameters.Keys)
            {
                parameters.Add(key, analyticsParameters[key]);
            }

            MainActivity.GetGoogleAnalyticsTracker().Send(parameters);
        }

        public void TrackMultiplayerWinForPlayer2()
        {
            IDictionary<string, string> analyticsParameters = new EventBuilder().SetCategory("twoplayergame.result").SetAction("player2wins").Build();
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            foreach (string key in analyticsParameters.Keys)
            {
                parameters.Add(key, analyticsParameters[key]);
            }

            MainActivity.GetGoogleAnalyticsTracker().Send(parameters);
        }

        public void TrackMultiplayerDraw()
        {
            IDictionary<string, string> analyticsParameters = new EventBuilder().SetCategory("twoplayergame.result").SetAction("draw").Build();
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            foreach (string key in analyticsParameters.Keys)
            {
                parameters.Add(key, analyticsParameters[key]);
            }

            MainActivity.GetGoogleAnalyticsTracker().Send(parameters);
        }
    }
}
