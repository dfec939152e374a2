/*
 * Stores the user's sound on/off choice as a "SoundDisabled" flag in the app's default shared
 * preferences; PlaySound_Droid reads it through ISoundControl before each effect.
 */
using Android.Content;
using Android.Preferences;
using MathEquals;
using MathEquals.Droid;

[assembly: Xamarin.Forms.Dependency(typeof(MathEquals.Droid.SoundControl_Droid))]

namespace MathEquals.Droid
{
    public class SoundControl_Droid : ISoundControl
    {
        ISharedPreferences sharedPreferences;
        ISharedPreferencesEditor sharedPreferencesEditor;

        /// <summary>
        /// Needs MainActivity.ReusableActivity to be set when DependencyService first creates this
        /// object.
        /// </summary>
        public SoundControl_Droid()
        {
            sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(MainActivity.ReusableActivity);
            sharedPreferencesEditor = sharedPreferences.Edit();
        }

        public void EnableSound()
        {
            sharedPreferencesEditor.PutBoolean("SoundDisabled", false);
            // Apply saves to disk in the background, but the in-memory preferences change at once,
            // so IsSoundEnabled sees the new value immediately.
            sharedPreferencesEditor.Apply();
        }

        public void DisableSound()
        {
            sharedPreferencesEditor.PutBoolean("SoundDisabled", true);
            sharedPreferencesEditor.Apply();

        }

        public bool IsSoundEnabled()
        {
            // Sound is on unless it was disabled; nothing stored means on.
            return !sharedPreferences.GetBoolean("SoundDisabled", false);
        }
    }
}
