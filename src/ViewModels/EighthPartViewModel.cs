/*
 * Shows one part of a stored analysis, the third and fourth peak-fight cycles, behind a loading
 * dialog. The dialog is lifted either when an interstitial ad closes or when a fallback timer
 * fires. The constructor starts the timer, shows the dialog and subscribes to the ad events;
 * whichever path comes first sets IsPageVisible, and the other then leaves the dialog alone.
 * Destroy stops the timer and removes the ad handlers.
 */
using Acr.UserDialogs;
using MarcTron.Plugin;
using Numerology.Model;
using Numerology.Services;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Timers;
using Xamarin.Forms;

namespace Numerology.ViewModels
{
    public class EighthPartViewModel : ViewModelBase
    {
        /// <summary>
        /// Bound to the page. It stays false until the ad closes or the timer fires, and guards
        /// against hiding the dialog twice.
        /// </summary>
        private bool _isPageVisible;
        private string _thirdPeakFightCycle;
        private string _forthPeakFightCycle;
        /// <summary>
        /// Fallback that shows the page even when no ad loads; its interval is
        /// Constants.TIME_INTERVAL.
        /// </summary>
        private Timer timer;
        public EighthPartViewModel(INavigationService navigationService, IFirebaseService firebaseService) : base(navigationService: navigationService, firebaseService: firebaseService)
        {
            timer = new Timer();
            timer.Interval = Constants.Constants.TIME_INTERVAL;
            timer.Elapsed += Timer_Elapsed;
            timer.Enabled = true;

            UserDialogs.Instance.ShowLoading("Yükleniyor...");
            CrossMTAdmob.Current.LoadInterstitial("ca-app-pub-0000000000000000/0000000002");
            CrossMTAdmob.Current.OnInterstitialLoaded += Current_OnInterstitialLoaded;
            CrossMTAdmob.Current.OnInterstitialClosed += Current_OnInterstitialClosed;
        }

        public bool IsPageVisible
        {
            get { return _isPageVisible; }
            set { SetProperty(ref _isPageVisible, value); }
        }

        public string ThirdPeakFightCycle
        {
            get { return _thirdPeakFightCycle; }
            set { SetProperty(ref _thirdPeakFightCycle, value); }
        }

        public string ForthPeakFightCycle
        {
            get { return _forthPeakFightCycle; }
            set { SetProperty(ref _forthPeakFightCycle, value); }
        }

        #region Methods

        public override void Initialize(INavigationParameters parameters)
        {
            if (parameters.ContainsKey("Analysis"))
            {
                // The model comes from the Analysis navigation parameter. PeakFightCycles must
                // split into at least four comma-separated entries, and indexes 2 and 3 fill the
                // two bound properties.
                NameAnalyse = parameters.GetValue<AnalysisModel>("Analysis");

                var arrayPeakCycle = NameAnalyse.PeakFightCycles.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                ThirdPeakFightCycle = arrayPeakCycle[2];
                ForthPeakFightCycle = arrayPeakCycle[3];
            }
        }

        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Unsubscribing lets the fallback act only once, though the timer runs until Destroy.
            timer.Elapsed -= Timer_Elapsed;
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the page state and
            // dialog are changed on the main thread.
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
            // The handlers are removed once the ad closes, so a later interstitial load does not
            // show another ad on this page.
            CrossMTAdmob.Current.OnInterstitialLoaded -= Current_OnInterstitialLoaded;
            CrossMTAdmob.Current.OnInterstitialClosed -= Current_OnInterstitialClosed;
            IsPageVisible = true;
        }

        private void Current_OnInterstitialLoaded(object sender, EventArgs e)
        {
            // If the timer already revealed the page, the dialog is already hidden; the ad is
            // shown either way.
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
        #endregion
    }
}
