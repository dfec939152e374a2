// Stand-in for the toast plugin's shared abstractions (not served): only the members that
// MathEquals calls. The Android side, ToastNotificatorImplementation, is in stubs/Android.
using System;
using System.Threading.Tasks;

namespace Toasts
{
    public enum ToastNotificationType
    {
        Success,
        Error
    }

    public interface IToastNotificator
    {
        Task<bool> Notify(ToastNotificationType type, string title, string description, TimeSpan duration);
    }
}
