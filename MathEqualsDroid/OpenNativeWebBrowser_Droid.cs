/*
 * Opens store pages by handing a view intent to the activity held in
 * MainActivity.ReusableActivity; it is registered with DependencyService so shared code can call
 * it.
 */
using System;
using Android.Content;
using Android.Net;
using Android.Preferences;

using MathEquals;
using MathEquals.Droid;

[assembly: Xamarin.Forms.Dependency(typeof(MathEquals.Droid.OpenNativeWebBrowser_Droid))]

namespace MathEquals.Droid
{
    public class OpenNativeWebBrowser_Droid : IOpenNativeWebBrowser
    {
        public OpenNativeWebBrowser_Droid() { }

        #region IOpenNativeWebBrowser implementation

        public void RateApp()
        {
            var uri = Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=com.lanmenia.mathequals");
            Intent intent = new Intent(Intent.ActionView, uri);

            // If no installed app can view the URI, StartActivity throws
            // ActivityNotFoundException, and nothing here catches it.
            MainActivity.ReusableActivity.StartActivity(intent);

        }

        public void MoreApps()
        {
            var uri = Android.Net.Uri.Parse("https://play.google.com/store/apps/developer?id=Lanmenia+Software");
            Intent intent = new Intent(Intent.ActionView, uri);

            MainActivity.ReusableActivity.StartActivity(intent);
        }
        #endregion


    }
}
