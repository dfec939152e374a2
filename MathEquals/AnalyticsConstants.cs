namespace MathEquals
{
    public class AnalyticsConstants
    {
        //Constants - do not change
        public static string TRACKER_ID { get { return "YOUR_TRACKER_ID"; } }
    }
}
