using Acr.UserDialogs;
using MarcTron.Plugin;
using Numerology.Services;
using Prism.Navigation;
using System;
using System.Timers;
using Xamarin.Forms;

namespace Numerology.ViewModels
{
    /// <summary>
    /// Shows a loading message while an interstitial loads, then the ad; the page content appears
    /// when the ad closes or after at most 15 seconds.
    /// </summary>
    public class SecondPartViewModel : ViewModelBase
    {
        bool _isPageVisible;
        public bool IsPageVisible
        {
            get => _isPageVisible;
            set => SetProperty(ref _isPageVisible, value);
        }
        Timer timer;
        public SecondPartViewModel(INavigationService navigationService, IFirebaseService firebaseService) : base(navigationService, firebaseService)
        {
            timer = new Timer();
            // 15000 ms is the upper bound on how long the loading message can block the page if no
            // ad loads or closes.
            timer.Interval = Constants.Constants.TIME_INTERVAL;
            timer.Elapsed += Timer_Elapsed;
            timer.Enabled = true;

            UserDialogs.Instance.ShowLoading("Yükleniyor...");

            // Handlers are attached after the load call, so a load event raised before they are
            // attached would not reach this page.
            CrossMTAdmob.Current.LoadInterstitial("ca-app-pub-0000000000000000/0000000000");
            CrossMTAdmob.Current.OnInterstitialLoaded += Current_OnInterstitialLoaded;
            CrossMTAdmob.Current.OnInterstitialClosed += Current_OnInterstitialClosed;

        }

        public override void Initialize(INavigationParameters parameters)
        {
            if (parameters.ContainsKey("Analysis"))
            {
                NameAnalyse = parameters.GetValue<Model.AnalysisModel>("Analysis");
            }
        }

        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Detaching stops this handler from running again on later ticks; the timer itself
            // stays enabled until Destroy.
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
            CrossMTAdmob.Current.OnInterstitialLoaded -= Current_OnInterstitialLoaded;
            CrossMTAdmob.Current.OnInterstitialClosed -= Current_OnInterstitialClosed;
            IsPageVisible = true;
        }

        private void Current_OnInterstitialLoaded(object sender, EventArgs e)
        {
            // The 15-second fallback may already have hidden the loading message and shown the
            // page; the ad is shown either way.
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
