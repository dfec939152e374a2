// Stand-in for Mono.Android's Android.Content, Android.Preferences and Android.Net members that
// the app calls. Shared preferences are kept as Android keeps them, one XML file per name under
// the app's data folder (shared_prefs/), and Commit writes at once.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Xml.Linq;

namespace Android.Content
{
    public enum FileCreationMode
    {
        Private = 0
    }

    public class Context
    {
        public const string ConnectivityService = "connectivity";

        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return new SharedPreferences(name);
        }

        public object GetSystemService(string name)
        {
            // Only the connectivity service exists in this stub, and any other name gives null,
            // where Android returns the matching system service.
            if (name == ConnectivityService)
                return new Android.Net.ConnectivityManager();
            return null;
        }
    }

    public class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public string Action { get; private set; }

        public Android.Net.Uri Data { get; private set; }

        internal Dictionary<string, string> Extras { get; } = new Dictionary<string, string>();
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        bool GetBoolean(string key, bool defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor Remove(string key);
        bool Commit();
        void Apply();
    }

    /// <summary>
    /// One preferences file: &lt;map&gt; with &lt;string name=".."&gt;value&lt;/string&gt; and
    /// &lt;boolean name=".." value=".."/&gt; entries. Reads see what the editor wrote last.
    /// </summary>
    class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        readonly string _path;

        public SharedPreferences(string name)
        {
            _path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "shared_prefs", name + ".xml");
        }

        XElement Load()
        {
            return File.Exists(_path) ? XElement.Load(_path) : new XElement("map");
        }

        XElement Entry(XElement map, string key)
        {
            return map.Elements().FirstOrDefault(e => (string)e.Attribute("name") == key);
        }

        public string GetString(string key, string defValue)
        {
            var entry = Entry(Load(), key);
            // A key stored as a boolean gives defValue here, where Android throws a
            // ClassCastException; GetBoolean does the same for a string entry.
            return entry != null && entry.Name == "string" ? entry.Value : defValue;
        }

        public bool GetBoolean(string key, bool defValue)
        {
            var entry = Entry(Load(), key);
            return entry != null && entry.Name == "boolean" ? (bool)entry.Attribute("value") : defValue;
        }

        /// <summary>
        /// The editor is the file itself, so each Put or Remove is saved at once and read back
        /// before Commit, unlike Android, whose editor holds its changes until Commit or Apply.
        /// </summary>
        public ISharedPreferencesEditor Edit()
        {
            return this;
        }

        ISharedPreferencesEditor Write(string key, XElement newEntry)
        {
            var map = Load();
            Entry(map, key)?.Remove();
            if (newEntry != null)
                map.Add(newEntry);
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            map.Save(_path);
            return this;
        }

        public ISharedPreferencesEditor PutString(string key, string value)
        {
            return Write(key, new XElement("string", new XAttribute("name", key), value));
        }

        public ISharedPreferencesEditor PutBoolean(string key, bool value)
        {
            return Write(key, new XElement("boolean", new XAttribute("name", key), new XAttribute("value", value)));
        }

        public ISharedPreferencesEditor Remove(string key)
        {
            return Write(key, null);
        }

        public bool Commit()
        {
            return true;
        }

        public void Apply()
        {
        }
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static Android.Content.ISharedPreferences GetDefaultSharedPreferences(Android.Content.Context context)
        {
            // Android names this file after the app's package with _preferences appended; the stub
            // uses one fixed name.
            return context.GetSharedPreferences("default_preferences", Android.Content.FileCreationMode.Private);
        }
    }
}

namespace Android.Net
{
    public class Uri
    {
        readonly string _uriString;

        Uri(string uriString)
        {
            _uriString = uriString;
        }

        public static Uri Parse(string uriString)
        {
            return new Uri(uriString);
        }

        public override string ToString()
        {
            return _uriString;
        }
    }

    /// <summary>Answers from this machine's network interfaces: with none up, no active network.</summary>
    public class ConnectivityManager : IDisposable
    {
        public NetworkInfo ActiveNetworkInfo
        {
            get
            {
                bool up = NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
                return up ? new NetworkInfo() : null;
            }
        }

        public void Dispose()
        {
        }
    }

    public class NetworkInfo
    {
        public bool IsAvailable => true;
        public bool IsConnected => true;
    }
}
