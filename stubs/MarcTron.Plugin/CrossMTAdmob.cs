// Stand-in for MarcTron's AdMob plugin (an ad service): no ads are shown. An interstitial is a
// blank one that "loads" on the main thread and "closes" as soon as it is shown.
using System;
using Xamarin.Forms;

namespace MarcTron.Plugin
{
    public class CrossMTAdmob
    {
        bool _interstitialLoaded;

        public static CrossMTAdmob Current { get; } = new CrossMTAdmob();

        public event EventHandler OnInterstitialLoaded;
        public event EventHandler OnInterstitialClosed;

        public bool UserPersonalizedAds { get; set; }

        /// <summary>
        /// OnInterstitialLoaded is raised later on the main thread, never inside this call, so
        /// handlers attached right after it still hear it.
        /// </summary>
        public void LoadInterstitial(string adUnitId)
        {
            _interstitialLoaded = true;
            Device.BeginInvokeOnMainThread(() => OnInterstitialLoaded?.Invoke(this, EventArgs.Empty));
        }

        /// <summary>
        /// True while a loaded interstitial has not been shown yet.
        /// </summary>
        public bool IsInterstitialLoaded()
        {
            return _interstitialLoaded;
        }

        public void ShowInterstitial()
        {
            _interstitialLoaded = false;
            OnInterstitialClosed?.Invoke(this, EventArgs.Empty);
        }
    }
}
