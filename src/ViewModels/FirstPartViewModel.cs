/*
 * Keeps a page hidden behind a loading dialog until an interstitial ad closes or a fallback timer
 * fires, whichever comes first. The constructor starts the timer; Initialize takes the Analysis
 * model from the navigation parameters, shows the loading dialog, requests the ad and subscribes
 * to its events. When the ad loads, the dialog is hidden and the ad is shown; closing the ad
 * unsubscribes both ad handlers and sets IsPageVisible. The timer path checks IsPageVisible, so it
 * does nothing once the ad has already revealed the page.
 */
using Numerology.Model;
using Numerology.Services;
using Prism.Common;
using Prism.Navigation;
using System;
using System.Timers;
using MarcTron.Plugin;
using Xamarin.Forms;
using Acr.UserDialogs;

namespace Numerology.ViewModels
{
    public class FirstPartViewModel : ViewModelBase
    {
        bool _isPageVisible;
        /// <summary>
        /// The page binds to this to show its content; it stays false until the ad closes or the
        /// timer fires, and nothing here sets it back to false.
        /// </summary>
        public bool IsPageVisible
        {
            get { return _isPageVisible; }
            set { SetProperty(ref _isPageVisible, value); }
        }

        Timer timer;

        public FirstPartViewModel(INavigationService navigationService, IFirebaseService firebaseService) : base(navigationService, firebaseService)
        {
            timer = new Timer();
            timer.Interval = Constants.Constants.TIME_INTERVAL;//15 Saniye
            timer.Elapsed += Timer_Elapsed;
            // The countdown starts here, before Initialize has shown the loading dialog or
            // requested an ad.
            timer.Enabled = true;
        }

        /// <summary>
        /// Runs on a thread-pool thread, so the reveal is posted to the main thread; the handler is
        /// removed first so the reveal happens at most once.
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

        public override void Initialize(INavigationParameters parameters)
        {
            if (parameters.ContainsKey("Analysis"))
            {
                NameAnalyse = parameters.GetValue<AnalysisModel>("Analysis");
            }

            UserDialogs.Instance.ShowLoading("Yükleniyor...");

            CrossMTAdmob.Current.LoadInterstitial("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
            CrossMTAdmob.Current.OnInterstitialLoaded += Current_OnInterstitialLoaded;
            CrossMTAdmob.Current.OnInterstitialClosed += Current_OnInterstitialClosed;
        }

        private void Current_OnInterstitialClosed(object sender, EventArgs e)
        {
            CrossMTAdmob.Current.OnInterstitialLoaded -= Current_OnInterstitialLoaded;
            CrossMTAdmob.Current.OnInterstitialClosed -= Current_OnInterstitialClosed;
            IsPageVisible = true;
        }

        private void Current_OnInterstitialLoaded(object sender, EventArgs e)
        {
            // If the timer has already revealed the page, the loading dialog is gone, so only the
            // ad is shown.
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
