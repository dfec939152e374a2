// Stand-in for Mono.Android's Android.App members that the app calls. An activity runs its
// lifecycle on the main thread as Android's activity manager runs it; the foreground activity is
// the one the device sends to the background and back.
using System;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1
    }

    public class Activity : Context
    {
        /// <summary>The activity in the foreground, or null before the launcher starts one.</summary>
        public static Activity Foreground { get; private set; }

        public Resources Resources { get; } = new Resources();

        /// <summary>Starts an activity as the launcher does: created, started and resumed.</summary>
        public static void Launch(Type activityType)
        {
            var activity = (Activity)Activator.CreateInstance(activityType);
            var previous = Foreground;
            previous?.OnPause();
            Foreground = activity;
            activity.OnCreate(null);
            activity.OnStart();
            activity.OnResume();
            previous?.OnStop();
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnRestart()
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        /// <summary>The app goes to the background.</summary>
        public void MoveToBackground()
        {
            OnPause();
            OnStop();
        }

        /// <summary>The app comes back to the foreground.</summary>
        public void MoveToForeground()
        {
            OnRestart();
            OnStart();
            OnResume();
        }

        internal void DeliverActivityResult(int requestCode, Result resultCode, Intent data)
        {
            Looper.MainLooper.Post(() => OnActivityResult(requestCode, resultCode, data));
        }

        /// <summary>The layout is plain: the device shows the Forms pages only.</summary>
        public void SetContentView(int layoutResID)
        {
        }

        public void RunOnUiThread(Action action)
        {
            Looper.MainLooper.Post(action);
        }

        public void StartActivity(Type type)
        {
            Looper.MainLooper.Post(() => Launch(type));
        }

        /// <summary>A view intent opens its URL in the device's browser.</summary>
        public void StartActivity(Intent intent)
        {
            Console.WriteLine("intent: " + intent.Action + " " + intent.Data);
        }
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();
    }
}

namespace Android.Util
{
    /// <summary>The device's landscape screen.</summary>
    public class DisplayMetrics
    {
        public int WidthPixels => 1920;
        public int HeightPixels => 1080;
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenSize = 0x400
    }

    public enum ScreenOrientation
    {
        Landscape = 0
    }
}
