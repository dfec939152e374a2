// Stand-in for Mono.Android's Android.Media and Android.Views members that the app calls. A
// media player plays a raw resource on the device's speaker: the device reports the sound by its
// resource name, found from the id through the app's Resource class.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Media
{
    public class MediaPlayer
    {
        readonly string _resourceName;

        MediaPlayer(string resourceName)
        {
            _resourceName = resourceName;
        }

        public static MediaPlayer Create(Android.Content.Context context, int resid)
        {
            return new MediaPlayer(ResourceName(resid));
        }

        /// <summary>Raised once the sound has played to its end.</summary>
        public event EventHandler Completion;

        public void Start()
        {
            Console.WriteLine("sound: " + _resourceName + " played");
            Completion?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Frees the native player; this stand-in holds nothing native.</summary>
        public void Release()
        {
        }

        /// <summary>The name of the resource with this id in the app's Resource class.</summary>
        public static string ResourceName(int resid)
        {
            var field = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException) { return new Type[0]; } })
                .Where(t => t.DeclaringType != null && t.DeclaringType.Name == "Resource")
                .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static))
                .FirstOrDefault(f => f.IsLiteral && f.FieldType == typeof(int) && (int)f.GetRawConstantValue() == resid);
            return field != null ? field.Name : "0x" + resid.ToString("x8");
        }
    }
}

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public class View
    {
        public View(Android.Content.Context context)
        {
        }

        public ViewStates Visibility { get; set; }

        public int MinimumHeight { get; private set; }

        public int PaddingTop { get; private set; }

        public void SetMinimumHeight(int minHeight)
        {
            MinimumHeight = minHeight;
        }

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingTop = top;
        }
    }

    public class ViewGroup : View
    {
        readonly List<View> _children = new List<View>();

        public ViewGroup(Android.Content.Context context) : base(context)
        {
        }

        public int ChildCount => _children.Count;

        public void AddView(View child)
        {
            _children.Add(child);
        }

        public void RemoveViewAt(int index)
        {
            _children.RemoveAt(index);
        }
    }
}
