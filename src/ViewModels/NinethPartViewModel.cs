using Acr.UserDialogs;
using MarcTron.Plugin;
using Numerology.Constants;
using Numerology.Services;
using Prism.Navigation;
using System;
using System.Timers;
using Xamarin.Forms;

namespace Numerology.ViewModels
{
    /// <summary>
    /// Holds the page behind a loading dialog until the interstitial ad is closed, or until 15
    /// seconds pass, whichever comes first.
    /// </summary>
    public class NinethPartViewModel : ViewModelBase
    {
        private bool _isPageVisible;

        public bool IsPageVisible
        {
            get { return _isPageVisible; }
            set { SetProperty(ref _isPageVisible, value); }
        }

        private string _youthCycle;

        public string YouthCycle
        {
            get { return _youthCycle; }
            set { SetProperty(ref _youthCycle, value); }
        }
        private string _adultCycle;

        public string AdultCycle
        {
            get { return _adultCycle; }
            set { SetProperty(ref _adultCycle, value); }
        }
        private string _oldCycle;

        public string OldCycle
        {
            get { return _oldCycle; }
            set { SetProperty(ref _oldCycle, value); }
        }
        Timer timer;

        public NinethPartViewModel(INavigationService navigationService, IFirebaseService firebaseService) : base(navigationService, firebaseService)
        {
            timer = new Timer();

            // 15 seconds is the fallback, so a slow or failed ad load cannot keep the page hidden.
            timer.Interval = Constants.Constants.TIME_INTERVAL;
            timer.Elapsed += Timer_Elapsed;
            timer.Enabled = true;
            UserDialogs.Instance.ShowLoading("Yükleniyor...");

            // The ad events are attached to the shared CrossMTAdmob instance and are detached when
            // the ad closes, or in Destroy if it never closes.
            CrossMTAdmob.Current.LoadInterstitial("ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY");
            CrossMTAdmob.Current.OnInterstitialLoaded += Current_OnInterstitialLoaded;
            CrossMTAdmob.Current.OnInterstitialClosed += Current_OnInterstitialClosed;
        }

        public override void Initialize(INavigationParameters parameters)
        {
            if (parameters.ContainsKey("Analysis"))
            {
                this.NameAnalyse = parameters.GetValue<Model.AnalysisModel>("Analysis");

                // LifeCycle holds the youth, adult and wisdom periods, comma-separated.
                string[] arrayLifeCycle = NameAnalyse.LifeCycle.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                YouthCycle = arrayLifeCycle[0];
                AdultCycle = arrayLifeCycle[1];
                OldCycle = arrayLifeCycle[2];
            }
        }

        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Unsubscribing makes the handler act once, even though the timer itself keeps
            // running until Destroy.
            timer.Elapsed -= Timer_Elapsed;

            // Runs on a timer thread, not the UI thread, so the reveal is posted to the UI thread.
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
            CrossMTAdmob.Current.OnInterstitialLoaded -= Current_OnInterstitialLoaded;
            CrossMTAdmob.Current.OnInterstitialClosed -= Current_OnInterstitialClosed;
            IsPageVisible = true;
        }

        private void Current_OnInterstitialLoaded(object sender, EventArgs e)
        {
            // The loading dialog is hidden only while the page is still hidden; once the page is
            // visible, the dialog has already been hidden.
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
