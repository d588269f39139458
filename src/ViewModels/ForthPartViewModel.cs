using Numerology.Model;
using Numerology.Services;
using Prism.Common;
using Prism.Navigation;
using System;
using Acr.UserDialogs;
using System.Timers;
using MarcTron.Plugin;
using Xamarin.Forms;

namespace Numerology.ViewModels
{
    /// <summary>
    /// View model for the fourth analysis screen; the timer, overlay and ad all start in the
    /// constructor, before Initialize.
    /// </summary>
    public class ForthPartViewModel : ViewModelBase
    {
        bool _isPageVisible;
        public bool IsPageVisible
        {
            get { return _isPageVisible; }
            set { SetProperty(ref _isPageVisible, value); }
        }

        Timer timer;

        public ForthPartViewModel(INavigationService navigationService, IFirebaseService firebaseService) : base(navigationService, firebaseService)
        {
            timer = new Timer();
            // 15000 ms = 15 seconds, after which the content is revealed even if no ad has closed.
            timer.Interval = Constants.Constants.TIME_INTERVAL;//15 Saniye
            timer.Elapsed += Timer_Elapsed;
            timer.Enabled = true;

            UserDialogs.Instance.ShowLoading("Yükleniyor...");

            CrossMTAdmob.Current.LoadInterstitial("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
            CrossMTAdmob.Current.OnInterstitialLoaded += Current_OnInterstitialLoaded;
            // The handlers stay attached to the shared CrossMTAdmob instance until the ad is
            // closed or the page is destroyed.
            CrossMTAdmob.Current.OnInterstitialClosed += Current_OnInterstitialClosed;
        }

        public override void Initialize(INavigationParameters parameters)
        {
            if (parameters.ContainsKey("Analysis"))
            {
                NameAnalyse = parameters.GetValue<AnalysisModel>("Analysis");
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread and posts the reveal to the main thread; unsubscribing
        /// first makes the reveal happen only once.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            timer.Elapsed -= Timer_Elapsed;
            Device.BeginInvokeOnMainThread(() =>
            {
                if (!IsPageVisible)
                {
                    UserDialogs.Instance.HideLoading();
                    IsPageVisible = true;
                }
            });
        }

        /// <summary>
        /// Reveals the page once the user closes the ad, even if the timer already did.
        /// </summary>
        private void Current_OnInterstitialClosed(object sender, EventArgs e)
        {
            CrossMTAdmob.Current.OnInterstitialLoaded -= Current_OnInterstitialLoaded;
            CrossMTAdmob.Current.OnInterstitialClosed -= Current_OnInterstitialClosed;
            IsPageVisible = true;
        }

        /// <summary>
        /// The ad is shown even if the timer has already revealed the page.
        /// </summary>
        private void Current_OnInterstitialLoaded(object sender, EventArgs e)
        {
            if (!IsPageVisible)
            {
                UserDialogs.Instance.HideLoading();
            }
            CrossMTAdmob.Current.ShowInterstitial();
        }

        /// <summary>
        /// The page is gone: the fallback timer stops, and the ad handlers leave the shared
        /// CrossMTAdmob instance even when no ad closed.
        /// </summary>
        public override void Destroy()
        {
            timer.Dispose();
            CrossMTAdmob.Current.OnInterstitialLoaded -= Current_OnInterstitialLoaded;
            CrossMTAdmob.Current.OnInterstitialClosed -= Current_OnInterstitialClosed;
        }
    }
}
