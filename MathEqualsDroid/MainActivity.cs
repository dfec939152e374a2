/*
 * Hosts the Xamarin.Forms app inside a landscape-locked Android activity. OnCreate creates the
 * analytics tracker, initialises Forms and the toast service, and stores itself in a static field.
 * It then starts App with the Android SQLite platform, a local database path and the screen size
 * in pixels. Activity results are passed to the billing handler once a billing connection has been
 * assigned.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Toasts;
using SQLite.Net.Platform.XamarinAndroid;
using SQLite.Net;

using Android.Util;
using Android.Content;
using System;
using Xamarin.InAppBilling;
using Android.Gms.Analytics;
using Android.Net;

namespace MathEquals.Droid
{
    /// <summary>
    /// Declaring orientation and screen-size changes stops the activity being recreated on
    /// rotation, so OnCreate does not rerun.
    /// </summary>
    [Activity(Label = "Math Equals", Theme = "@style/MyLightTheme", MainLauncher = false, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Landscape)]
    public class MainActivity : FormsApplicationActivity
    {
        /// <summary>
        /// Static and null until OnCreate runs; read through GetGoogleAnalyticsTracker.
        /// </summary>
        static Tracker googleAnalyticsTracker;

        public static MainActivity ReusableActivity;

        public InAppBillingServiceConnection _serviceConnection;
        
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            googleAnalyticsTracker = GoogleAnalytics.GetInstance(this).NewTracker(AnalyticsConstants.TRACKER_ID);
            GoogleAnalytics.GetInstance(this).SetLocalDispatchPeriod(20);

            // Forms must be initialised before dependency registration and LoadApplication.
            Forms.Init(this, bundle);
            DependencyService.Register<ToastNotificatorImplementation>();
            ToastNotificatorImplementation.Init(this, null);
            ReusableActivity = this;

            string dbPath = FileAccessHelper.GetLocalFilePath(AppSettingsConstants.DatabaseFileName);
            // Physical pixels, read once at launch and not updated later.
            int appWidth = Resources.DisplayMetrics.WidthPixels;
            int appHeight = Resources.DisplayMetrics.HeightPixels;
            LoadApplication(new App(new SQLitePlatformAndroid(), dbPath, appWidth, appHeight));
        }

        public static Tracker GetGoogleAnalyticsTracker()
        {
            return googleAnalyticsTracker;
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Results that arrive while no connection is set are dropped, and the base method is
            // not called.
            if (_serviceConnection != null)
            {
                _serviceConnection.BillingHandler.HandleActivityResult(requestCode, resultCode, data);
            }
        }
    }
}
