// Stand-in for Xamarin.Forms' Android platform (Xamarin.Forms.Platform.Android): Forms.Init gives
// Xamarin.Forms its platform services on the device's main thread, and FormsApplicationActivity
// shows the app's pages, runs modal navigation and hands alerts and action sheets to the device.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static Android.Content.Context Context { get; private set; }

        public static bool IsInitialized { get; private set; }

        public static void Init(Android.Content.Context activity, Bundle bundle)
        {
            Context = activity;
            if (IsInitialized)
                return;
            IsInitialized = true;
            Device.PlatformServices = new AndroidPlatformServices();
            Device.Info = new AndroidDeviceInfo();
            // The idiom is always Phone here, where Android's Forms.Init picks phone or tablet
            // from the screen's width.
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, AndroidSystemResourcesProvider>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            // Alerts and action sheets are only added to Dialogs here, where Android's platform
            // shows them as native dialogs and sets their result from the user's choice.
            MessagingCenter.Subscribe<Page, AlertArguments>(Dialogs, Page.AlertSignalName, (page, arguments) => Dialogs.Add(arguments));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(Dialogs, Page.ActionSheetSignalName, (page, arguments) => Dialogs.Add(arguments));
        }

        /// <summary>Open alerts (AlertArguments) and action sheets (ActionSheetArguments), oldest first.</summary>
        public static readonly List<object> Dialogs = new List<object>();
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }

    class AndroidDeviceInfo : DeviceInfo
    {
        /// <summary>
        /// A fixed 1920 by 1080 landscape screen at scale 1, where Android reads these from the
        /// real display.
        /// </summary>
        public override Size PixelScreenSize => new Size(1920, 1080);
        public override Size ScaledScreenSize => PixelScreenSize;
        public override double ScalingFactor => 1;
    }

    class AndroidSystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            return new ResourceDictionary();
        }
    }

    /// <summary>
    /// Animations run on the main thread: each pass of the main loop with nothing queued moves
    /// them on by one 16 ms frame, so they finish without waiting for the clock.
    /// </summary>
    class LooperTicker : Ticker
    {
        bool _enabled;

        protected override void EnableTimer()
        {
            _enabled = true;
        }

        protected override void DisableTimer()
        {
            _enabled = false;
        }

        public bool Tick()
        {
            if (!_enabled)
                return false;
            SendSignals(16);
            return true;
        }
    }

    class AndroidPlatformServices : IPlatformServices
    {
        public bool IsInvokeRequired => Thread.CurrentThread != Looper.MainLooper.Thread;

        public string RuntimePlatform => Device.Android;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action)
        {
            Looper.MainLooper.Post(action);
        }

        public Ticker CreateTicker()
        {
            var ticker = new LooperTicker();
            Looper.MainLooper.Idle = ticker.Tick;
            return ticker;
        }

        public Assembly[] GetAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }

        public string GetHash(string input)
        {
            return GetMD5Hash(input);
        }

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 17;
                case NamedSize.Large: return 22;
                default: return 14;
            }
        }

        public Color GetNamedColor(string name)
        {
            return Color.Default;
        }

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            // Android's platform downloads the stream; here every call throws.
            throw new NotSupportedException("The device has no network for the app's pages.");
        }

        public IIsolatedStorageFile GetUserStoreForApplication()
        {
            throw new NotSupportedException();
        }

        public void OpenUriAction(Uri uri)
        {
            // Only the URL is printed, where Android starts a view intent that opens it.
            Console.WriteLine("intent: android.intent.action.VIEW " + uri);
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => Looper.MainLooper.Post(() =>
            {
                if (callback())
                    timer.Change(interval, Timeout.InfiniteTimeSpan);
                else
                    timer.Dispose();
            }), null, interval, Timeout.InfiniteTimeSpan);
        }

        public void QuitApplication()
        {
        }

        /// <summary>Every native control measures as one line of text.</summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            return new SizeRequest(new Size(100, 40));
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// The activity that hosts the Xamarin.Forms app: it shows the main page on the device's
    /// screen, runs modal navigation, and passes the activity's lifecycle to the app.
    /// </summary>
    public class FormsApplicationActivity : Activity
    {
        static readonly PlatformNavigation Navigation = new PlatformNavigation();
        Application _application;
        bool _restarting;

        /// <summary>The page on the screen: the top modal page, else the main page.</summary>
        public static Page CurrentPage => Navigation.ModalStack.LastOrDefault() ?? Application.Current?.MainPage;

        protected void LoadApplication(Application application)
        {
            _application = application;
            application.NavigationProxy.Inner = Navigation;
            application.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(Application.MainPage))
                    Navigation.ShowMainPage(application.MainPage);
            };
            Navigation.ShowMainPage(application.MainPage);
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (_restarting)
                _application?.SendResume();
            else
                _application?.SendStart();
            _restarting = false;
        }

        protected override void OnStop()
        {
            base.OnStop();
            _application?.SendSleep();
        }

        protected override void OnRestart()
        {
            base.OnRestart();
            _restarting = true;
        }

        /// <summary>Lays the current page out on the landscape screen.</summary>
        public static void LayoutCurrentPage()
        {
            var page = CurrentPage;
            if (page == null)
                return;
            if (page.Bounds.Width == 1920)
                page.ForceLayout();
            else
                page.Layout(new Rectangle(0, 0, 1920, 1080));
        }
    }

    /// <summary>
    /// Modal navigation as Android's Forms platform runs it: a push makes the covered page
    /// disappear and the new one appear, a pop the reverse.
    /// </summary>
    class PlatformNavigation : INavigation
    {
        readonly List<Page> _modalStack = new List<Page>();
        Page _mainPage;

        public IReadOnlyList<Page> ModalStack => _modalStack;

        public IReadOnlyList<Page> NavigationStack => new List<Page>();

        Page Top => _modalStack.LastOrDefault() ?? _mainPage;

        public void ShowMainPage(Page mainPage)
        {
            Top?.SendDisappearing();
            _modalStack.Clear();
            _mainPage = mainPage;
            Show(mainPage);
        }

        static void EnablePlatform(Element element)
        {
            if (element is VisualElement visualElement)
                visualElement.IsPlatformEnabled = true;
            var children = element is TableView tableView
                ? tableView.Root.SelectMany(section => section).Cast<Element>()
                : ((IElementController)element).LogicalChildren;
            foreach (var child in children)
                EnablePlatform(child);
        }

        static void Show(Page page)
        {
            if (page == null)
                return;
            EnablePlatform(page);
            page.DescendantAdded -= OnDescendantAdded;
            page.DescendantAdded += OnDescendantAdded;
            // Every page is laid out at a fixed 1920 by 1080, not at the size of the activity's
            // view as on Android.
            page.Layout(new Rectangle(0, 0, 1920, 1080));
            page.SendAppearing();
        }

        static void OnDescendantAdded(object sender, ElementEventArgs e)
        {
            EnablePlatform(e.Element);
        }

        public Task PushModalAsync(Page page)
        {
            return PushModalAsync(page, true);
        }

        public Task PushModalAsync(Page page, bool animated)
        {
            Top?.SendDisappearing();
            page.NavigationProxy.Inner = this;
            _modalStack.Add(page);
            Show(page);
            // The animated flag is ignored and the task is already complete on return, where
            // Android's platform animates the page in first when animated is true.
            return Task.FromResult(0);
        }

        public Task<Page> PopModalAsync()
        {
            return PopModalAsync(true);
        }

        public Task<Page> PopModalAsync(bool animated)
        {
            var page = _modalStack.Last();
            page.SendDisappearing();
            _modalStack.Remove(page);
            Top?.SendAppearing();
            return Task.FromResult(page);
        }

        /// <summary>
        /// Non-modal navigation throws NotSupportedException here; Android's Forms platform throws
        /// InvalidOperationException for these and asks for a NavigationPage instead.
        /// </summary>
        public void InsertPageBefore(Page page, Page before) { throw new NotSupportedException(); }
        public Task<Page> PopAsync() { throw new NotSupportedException(); }
        public Task<Page> PopAsync(bool animated) { throw new NotSupportedException(); }
        public Task PopToRootAsync() { throw new NotSupportedException(); }
        public Task PopToRootAsync(bool animated) { throw new NotSupportedException(); }
        public Task PushAsync(Page page) { throw new NotSupportedException(); }
        public Task PushAsync(Page page, bool animated) { throw new NotSupportedException(); }
        public void RemovePage(Page page) { throw new NotSupportedException(); }
    }

    public class CellRenderer : IRegisterable
    {
        /// <summary>The list's adapter asks each cell's renderer for its native row view.</summary>
        public global::Android.Views.View GetCell(Cell item, global::Android.Views.View convertView, global::Android.Views.ViewGroup parent, global::Android.Content.Context context)
        {
            return GetCellCore(item, convertView, parent, context);
        }

        protected virtual global::Android.Views.View GetCellCore(Cell item, global::Android.Views.View convertView, global::Android.Views.ViewGroup parent, global::Android.Content.Context context)
        {
            return new global::Android.Views.ViewGroup(context);
        }
    }

    /// <summary>A text cell's row: a text line and a detail line, 48 high.</summary>
    public class TextCellRenderer : CellRenderer
    {
        protected override global::Android.Views.View GetCellCore(Cell item, global::Android.Views.View convertView, global::Android.Views.ViewGroup parent, global::Android.Content.Context context)
        {
            // A recycled row is reused as it stands; only its text would be set again.
            if (convertView is global::Android.Views.ViewGroup recycled)
                return recycled;
            var view = new global::Android.Views.ViewGroup(context);
            view.AddView(new global::Android.Views.View(context));
            view.AddView(new global::Android.Views.View(context));
            view.SetMinimumHeight(48);
            view.SetPadding(16, 8, 16, 8);
            return view;
        }
    }
}
