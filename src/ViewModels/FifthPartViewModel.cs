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
    /// View model for the fifth analysis screen; the loading overlay and interstitial ad are
    /// started in the constructor, before Initialize supplies the analysis.
    /// </summary>
    public class FifthPartViewModel : ViewModelBase
    {
        bool _isPageVisible;
        public bool IsPageVisible
        {
            get { return _isPageVisible; }
            set { SetProperty(ref _isPageVisible, value); }
        }

        Timer timer;

        public FifthPartViewModel(INavigationService navigationService, IFirebaseService firebaseService) : base(navigationService, firebaseService)
        {
            // IsPageVisible is always false in a new instance, so this block always runs.
            if (!IsPageVisible)
            {
                timer = new Timer();
                // 15000 ms = 15 seconds, the longest the user waits if no ad loads or closes.
                timer.Interval = Constants.Constants.TIME_INTERVAL;//15 Saniye
                timer.Elapsed += Timer_Elapsed;
                timer.Enabled = true;

                UserDialogs.Instance.ShowLoading("Yükleniyor...");

                CrossMTAdmob.Current.LoadInterstitial("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
                CrossMTAdmob.Current.OnInterstitialLoaded += Current_OnInterstitialLoaded;
                CrossMTAdmob.Current.OnInterstitialClosed += Current_OnInterstitialClosed;
            }
        }

        public override void Initialize(INavigationParameters parameters)
        {
            if (parameters.ContainsKey("Analysis"))
            {
                NameAnalyse = parameters.GetValue<AnalysisModel>("Analysis");
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, not the UI thread, so the reveal is posted to the UI
        /// thread.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Detached after the first tick so the content is revealed only once, even though the
            // timer stays enabled until Destroy.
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

        private void Current_OnInterstitialClosed(object sender, EventArgs e)
        {
            // Both handlers are detached so the shared CrossMTAdmob instance stops calling into
            // this view model.
            CrossMTAdmob.Current.OnInterstitialLoaded -= Current_OnInterstitialLoaded;
            CrossMTAdmob.Current.OnInterstitialClosed -= Current_OnInterstitialClosed;
            IsPageVisible = true;
        }

        /// <summary>
        /// If the timer has already revealed the page, the overlay is already gone, but the ad is
        /// still shown.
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
