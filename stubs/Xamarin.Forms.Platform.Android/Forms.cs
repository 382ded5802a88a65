// Stand-in for Xamarin.Forms.Forms (Xamarin.Forms.Platform.Android): starts Forms on the phone, with no screen.
using System;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        public static bool IsInitialized { get; private set; }

        public static Context Context { get; private set; }

        public static void SetFlags(params string[] flags)
        {
            Device.SetFlags(flags);
        }

        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            if (IsInitialized)
                return;
            Device.PlatformServices = new AndroidPlatformServices(Thread.CurrentThread);
            Device.Info = new AndroidDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, ResourcesProvider>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            IsInitialized = true;
        }

        class AndroidPlatformServices : IPlatformServices
        {
            readonly Thread mainThread;

            public AndroidPlatformServices(Thread mainThread)
            {
                this.mainThread = mainThread;
            }

            public bool IsInvokeRequired => Thread.CurrentThread != mainThread;

            public string RuntimePlatform => Device.Android;

            /// <summary>
            /// Always Light, where Forms on Android follows the system's night-mode setting.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            public void BeginInvokeOnMainThread(Action action) => Android.Stand.Phone.Post(action);

            public Ticker CreateTicker() => new AndroidTicker();

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input)
            {
                var sb = new StringBuilder();
                foreach (byte b in MD5.HashData(Encoding.UTF8.GetBytes(input)))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }

            // Android's text sizes in dp (Forms' Android values).
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro: return 10;
                    case NamedSize.Small: return 14;
                    case NamedSize.Medium: return 17;
                    case NamedSize.Large: return 22;
                    case NamedSize.Body: return 16;
                    case NamedSize.Caption: return 12;
                    case NamedSize.Header: return 96;
                    case NamedSize.Subtitle: return 16;
                    case NamedSize.Title: return 24;
                    default: return 14;
                }
            }

            public Color GetNamedColor(string name) => Color.Default;

            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) =>
                new HttpClient().GetStreamAsync(uri, cancellationToken);

            /// <summary>
            /// Throws here, where Forms on Android returns the app's isolated storage.
            /// </summary>
            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

            /// <summary>
            /// Only passes a message to the phone, where Forms on Android starts a VIEW activity
            /// for the URI.
            /// </summary>
            public void OpenUriAction(Uri uri) => Android.Stand.Phone.Show("activity started: android.intent.action.VIEW " + uri);

            // Runs on the main loop after each interval while the callback returns true.
            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(_ => Android.Stand.Phone.Post(() =>
                {
                    if (callback())
                        timer.Change(interval, Timeout.InfiniteTimeSpan);
                    else
                        timer.Dispose();
                }), null, interval, Timeout.InfiniteTimeSpan);
            }

            public void QuitApplication() => Android.Stand.Phone.Show("app closed");

            // Nothing is drawn, so every native view measures as empty.
            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) =>
                new SizeRequest(new Size(0, 0));
        }

        // A 1080x2400 phone at 2.75 dots per dp, held upright.
        class AndroidDeviceInfo : DeviceInfo
        {
            public AndroidDeviceInfo()
            {
                CurrentOrientation = DeviceOrientation.Portrait;
            }

            public override Size PixelScreenSize => new Size(1080, 2400);

            public override Size ScaledScreenSize => new Size(1080 / ScalingFactor, 2400 / ScalingFactor);

            public override double ScalingFactor => 2.75;
        }

        // The phone runs with animations off (developer setting), so Forms finishes animations at once.
        class AndroidTicker : Ticker
        {
            Timer timer;

            public override bool SystemEnabled => false;

            protected override void EnableTimer()
            {
                timer = new Timer(_ => Android.Stand.Phone.Post(() => SendSignals()), null, 16, 16);
            }

            protected override void DisableTimer()
            {
                timer?.Dispose();
                timer = null;
            }
        }

        class ResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }
    }
}
