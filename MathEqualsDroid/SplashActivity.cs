/*
 * Launcher activity that shows the splash layout and starts MainActivity after a 200 ms delay;
 * NoHistory removes the splash from the back stack, so Back does not return to it.
 */
using System;

using Android.App;
using Android.OS;
using Android.Content;
using Android.Content.PM;
using Android.Views;

using MathEquals;
using MathEquals.Droid;
using System.Threading.Tasks;

namespace MathEquals.Droid
{
    [Activity(Theme = "@style/Theme.Splash", MainLauncher = true, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, NoHistory = true, ScreenOrientation = ScreenOrientation.Landscape)]
    public class SplashActivity : Activity
    {
        public SplashActivity() { }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            this.SetContentView(Resource.Layout.splash);
            LoadActivity();
        }

        private async void LoadActivity()
        {
            // The await lets OnCreate return, so the splash layout is drawn before MainActivity
            // starts.
            await Task.Delay(200);
            RunOnUiThread(() => StartActivity(typeof(MainActivity)));
        }
    }
}
