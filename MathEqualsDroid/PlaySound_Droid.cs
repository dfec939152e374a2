/*
 * Plays short sound effects on Android for shared code that gets IPlaySound through
 * DependencyService. Each playing method first checks the sound switch held by the ISoundControl
 * service and then plays a raw resource through its own player, so rapid calls can overlap.
 */
using Android.Media;
using Xamarin.Forms;

using MathEquals;
using MathEquals.Droid;

[assembly:Dependency (typeof (MathEquals.Droid.PlaySound_Droid))]

namespace MathEquals.Droid
{
    public class PlaySound_Droid : IPlaySound
    {
        public PlaySound_Droid()
        {
        }

        #region IPlaySound implementation

        public void PlayFlip()
        {
            if (IsSoundEnabled)
            {
                // Creates a new player per call and releases it once the sound has played.
                var player = MediaPlayer.Create(global::Xamarin.Forms.Forms.Context, Resource.Raw.ButtonFlip);
                // The handler is attached before Start, so it is already in place even for a very
                // short clip.
                player.Completion += (sender, e) => player.Release();
                player.Start();
            }
        }

        public void PlayFlipBack()
        {
            if (IsSoundEnabled)
            {
                var player = MediaPlayer.Create(global::Xamarin.Forms.Forms.Context, Resource.Raw.ButtonFlip);
                player.Completion += (sender, e) => player.Release();
                player.Start();
            }
        }

        public void PlayCorrectClicks()
        {
        }

        public void PlayNewAward()
        {
        }

        public void PlayNewCategoryUnlocked()
        {
        }

        public void PlaySucceeded()
        {
        }

        public void PlayFailed()
        {
        }

        #endregion

        /// <summary>
        /// Read on every call rather than cached, so turning sound on or off takes effect on the
        /// very next effect played.
        /// </summary>
        private bool IsSoundEnabled
        {
            get
            {
                return DependencyService.Get<ISoundControl>().IsSoundEnabled();
            }
        }
    }
}
