// Stand-in for the toast plugin's Android side (not served): the device shows each toast as a
// line.
using System;
using System.Threading.Tasks;
using Android.App;

namespace Toasts
{
    public class ToastNotificatorImplementation : IToastNotificator
    {
        public static void Init(Activity activity, object options)
        {
        }

        public Task<bool> Notify(ToastNotificationType type, string title, string description, TimeSpan duration)
        {
            Console.WriteLine("toast: " + title + " " + description);
            return Task.FromResult(true);
        }
    }
}
