// Stand-in for the phone's Xamarin.Forms platform services: the main thread, timers and fixed
// font sizes. There is no renderer, so nothing is measured, drawn or animated.
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    sealed class PlatformServices : IPlatformServices
    {
        readonly MainThread _mainThread;

        public PlatformServices(MainThread mainThread)
        {
            _mainThread = mainThread;
        }

        public bool IsInvokeRequired => !_mainThread.IsCurrent;

        public string RuntimePlatform => Device.Android;

        /// <summary>
        /// Fixed at Dark, where the phone reports the theme the user has chosen.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Dark;

        public void BeginInvokeOnMainThread(Action action)
        {
            _mainThread.Post(_ => action(), null);
        }

        public Ticker CreateTicker()
        {
            throw new NotSupportedException("Nothing animates on the text screen.");
        }

        public Assembly[] GetAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }

        public string GetHash(string input)
        {
            return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input)));
        }

        public string GetMD5Hash(string input)
        {
            return GetHash(input);
        }

        public Color GetNamedColor(string name)
        {
            return Color.Default;
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro:
                    return 10;
                case NamedSize.Small:
                case NamedSize.Caption:
                    return 12;
                case NamedSize.Medium:
                    return 17;
                case NamedSize.Large:
                    return 22;
                case NamedSize.Title:
                    return 24;
                case NamedSize.Subtitle:
                case NamedSize.Body:
                    return 16;
                default:
                    return 14;
            }
        }

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            return new SizeRequest(Size.Zero);
        }

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken)
        {
            // Throws, where the platform fetches the URI over the network.
            throw new NotSupportedException("The phone stand-in has no network.");
        }

        public IIsolatedStorageFile GetUserStoreForApplication()
        {
            // Throws, where the platform gives the app its isolated storage.
            throw new NotSupportedException("The phone stand-in has no isolated storage.");
        }

        public void OpenUriAction(Uri uri)
        {
            // Prints the URI, where the platform opens it in the browser.
            Console.WriteLine("[browser] " + uri);
        }

        public void QuitApplication()
        {
            Environment.Exit(0);
        }

        /// <summary>
        /// The callback runs on the main thread, again after each interval while it returns true.
        /// </summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => _mainThread.Post(__ =>
            {
                if (callback())
                {
                    timer.Change(interval, Timeout.InfiniteTimeSpan);
                }
                else
                {
                    timer.Dispose();
                }
            }, null), null, interval, Timeout.InfiniteTimeSpan);
        }
    }
}
