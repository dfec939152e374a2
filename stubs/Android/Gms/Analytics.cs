// Stand-in for Google Play services analytics (Android.Gms.Analytics): the tracker and hit
// builders that the app calls. Each hit sent is printed by the device as one line; nothing is
// sent anywhere.
using System;
using System.Collections.Generic;

namespace Android.Gms.Analytics
{
    public class GoogleAnalytics
    {
        static GoogleAnalytics _instance;

        public static GoogleAnalytics GetInstance(Android.Content.Context context)
        {
            return _instance ?? (_instance = new GoogleAnalytics());
        }

        public Tracker NewTracker(string trackingId)
        {
            return new Tracker();
        }

        public void SetLocalDispatchPeriod(int dispatchPeriodInSeconds)
        {
        }
    }

    public class Tracker
    {
        string _screenName;

        public void SetScreenName(string screenName)
        {
            _screenName = screenName;
        }

        /// <summary>Prints the hit: a screen view with the tracker's screen name, or an event.</summary>
        public void Send(IDictionary<string, string> parameters)
        {
            if (parameters["&t"] == "screenview")
                Console.WriteLine("analytics: screen " + _screenName);
            else
                Console.WriteLine("analytics: event " + parameters["&ec"] + " " + parameters["&ea"]);
        }
    }
}

namespace Android.Gms.Analytics.HitBuilders
{
    public class ScreenViewBuilder
    {
        public IDictionary<string, string> Build()
        {
            return new Dictionary<string, string> { { "&t", "screenview" } };
        }
    }

    public class EventBuilder
    {
        readonly Dictionary<string, string> _parameters = new Dictionary<string, string> { { "&t", "event" } };

        public EventBuilder SetCategory(string category)
        {
            _parameters["&ec"] = category;
            return this;
        }

        public EventBuilder SetAction(string action)
        {
            _parameters["&ea"] = action;
            return this;
        }

        public IDictionary<string, string> Build()
        {
            return new Dictionary<string, string>(_parameters);
        }
    }
}
