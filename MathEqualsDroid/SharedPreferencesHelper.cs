/*
 * Wraps one private Android preferences file named "MathEquals" in a lazily created singleton that
 * can get, save and delete strings by key. The one editor made in the constructor is reused for
 * every write, and a write reports true, or false if an exception was thrown.
 */
using Android.Content;

namespace MathEquals.Droid
{
    public class SharedPreferencesHelper
    {
        private static SharedPreferencesHelper _instance = null;
        private ISharedPreferences _preferences = null;
        private ISharedPreferencesEditor _preferenceEditor = null;

        protected SharedPreferencesHelper() 
        {
            _preferences = Xamarin.Forms.Forms.Context.GetSharedPreferences("MathEquals", FileCreationMode.Private);
            _preferenceEditor = _preferences.Edit();
        }

        /// <summary>
        /// The first call runs the constructor, which reads Forms.Context, so it should come after
        /// that context is set.
        /// </summary>
        public static SharedPreferencesHelper Instance()
        {
            if (_instance == null)
            {
                _instance = new SharedPreferencesHelper();
            }

            return _instance;
        }

        public string GetValueFromKeyChain(string entryKey)
        {
            // Returns null for a key that was never saved.
            var value = _preferences.GetString(entryKey, null);

            return value;
        }

        public bool SaveValueToKeyChain(string entryKey, string entryValue)
        {
            try
            {
                _preferenceEditor.PutString(entryKey, entryValue);
                // Commit writes to disk before it returns; its boolean result is ignored, so true
                // here only means no exception was thrown.
                _preferenceEditor.Commit();

                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool DeleteValueFromKeyChain(string entryKey)
        {
            try
            {
                _preferenceEditor.Remove(entryKey);
                _preferenceEditor.Commit();

                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
