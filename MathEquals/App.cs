/*
 * Sets up shared services when the platform code constructs the app: it queries purchases, opens
 * the local database into a static property, reports screen size, then shows the home page. The
 * lifecycle overrides only forward start, sleep and resume events to analytics.
 */
using SQLite.Net.Interop;
using Xamarin.Forms;

namespace MathEquals
{
    public class App : Application
    {
        /// <summary>
        /// Assigned in the constructor, so it stays null until an App exists.
        /// </summary>
        public static LocalDatabase LocalDB { get; private set; }

        /// <summary>
        /// Queries the unlocker on every read; the result is not cached.
        /// </summary>
        public static bool IsFullVersion => DependencyService.Get<IUnlocker>().IsFullVersionPurchased();

		public App(ISQLitePlatform sqlitePlatform, string dbPath, int width, int height)
		{
			//Initiate purchases
			DependencyService.Get<IUnlocker>().IsFullVersionPurchased();

		    LocalDB = new LocalDatabase(sqlitePlatform, dbPath);

			//Track screen size
			DependencyService.Get<IAnalytics>().TrackScreenSize(width, height);

			MainPage = new HomePage();
		}

		protected override void OnStart()
		{
			DependencyService.Get<IAnalytics>().TrackAppOnStart();
		}

		protected override void OnSleep()
		{
			DependencyService.Get<IAnalytics>().TrackAppOnSleep();
		}

		protected override void OnResume()
		{
			DependencyService.Get<IAnalytics>().TrackAppOnResume();
		}
	}
}
