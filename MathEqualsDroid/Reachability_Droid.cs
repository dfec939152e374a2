/*
 * Reports whether the device has a usable network connection right now, using Android's
 * ConnectivityManager, for shared code that gets IReachability.
 */
using Android.Net;
using Xamarin.Forms;

[assembly: Dependency(typeof(MathEquals.Droid.Reachability_Droid))]

namespace MathEquals.Droid
{
    public class Reachability_Droid : IReachability
    {
        public Reachability_Droid()
        {
        }

        public bool IsConnected()
        {
            bool enable = true;

            var conMgr = (ConnectivityManager)global::Xamarin.Forms.Forms.Context.GetSystemService(global::Android.Content.Context.ConnectivityService);
            // True only when an active network exists, is available and is connected; with no
            // active network the result is false.
            bool val = conMgr.ActiveNetworkInfo != null && conMgr.ActiveNetworkInfo.IsAvailable && conMgr.ActiveNetworkInfo.IsConnected == enable;
            conMgr.Dispose();

            return val;
        }
    }
}
