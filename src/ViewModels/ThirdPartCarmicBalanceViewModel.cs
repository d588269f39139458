/*
 * Shows the karmic balancing texts of an analysis, with the page held behind an interstitial ad.
 * The constructor shows a loading dialog, asks for an ad and starts a fallback timer. A loaded ad
 * hides the dialog and is shown. Closing it, or the timer firing first, sets IsPageVisible, the
 * flag all these paths share. Initialize fills the list from a '#'- and '$'-delimited string
 * passed in the navigation parameters, and Destroy removes the handlers from the shared
 * CrossMTAdmob.Current.
 */
using System;
using System.Collections.ObjectModel;
using System.Timers;
using Acr.UserDialogs;
using MarcTron.Plugin;
using Numerology.Constants;
using Numerology.Model;
using Numerology.Services;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Forms;

namespace Numerology.ViewModels
{
    public class ThirdPartCarmicBalanceViewModel : ViewModelBase
    {
        /// <summary>
        /// Fallback that reveals the page when no ad arrives in time.
        /// </summary>
        private Timer timer;
        public ThirdPartCarmicBalanceViewModel(INavigationService navigationService, IFirebaseService firebaseService) : base(navigationService, firebaseService)
        {
            // If the ad never loads, this timer reveals the page after 15000 ms. The timer keeps
            // running until Destroy, but its handler detaches itself on the first tick.
            timer = new Timer
            {
                Interval = Constants.Constants.TIME_INTERVAL,
                Enabled = true
            };
            timer.Elapsed += Timer_Elapsed;

            UserDialogs.Instance.ShowLoading("Yükleniyor...");
            CrossMTAdmob.Current.LoadInterstitial("ca-app-pub-xxxxxxxxxxxxxxxx/xxxxxxxxxx");
            CrossMTAdmob.Current.OnInterstitialLoaded += Current_OnInterstitialLoaded;
            CrossMTAdmob.Current.OnInterstitialClosed += Current_OnInterstitialClosed;
        }

        private ObservableCollection<ChakraResultModel> _carmicBalancingExpList = new ObservableCollection<ChakraResultModel>();
        public ObservableCollection<ChakraResultModel> CarmicBalancingExpList
        {
            get { return _carmicBalancingExpList; }
            set { SetProperty(ref _carmicBalancingExpList, value); }
        }
        /// <summary>
        /// Starts false, and the view shows the content only once the ad closes or the timer fires.
        /// </summary>
        private bool _isPageVisible;
        public bool IsPageVisible
        {
            get { return _isPageVisible; }
            set { SetProperty(ref _isPageVisible, value); }
        }

        public override void Initialize(INavigationParameters parameters)
        {
            if (parameters.ContainsKey("Analysis"))
            {
                NameAnalyse = parameters.GetValue<AnalysisModel>("Analysis");
                // The string is a '#'-separated list of "title$text" pairs, so "A$x#B$y" gives two
                // entries titled A and B, and empty segments such as one after a trailing '#' are
                // dropped.
                string[] all = NameAnalyse.CarmicNumbersAllBalancingExp.Split(new[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
                if (all.Length > 0)
                {
                    foreach (var item in all)
                    {
                        string[] header = item.Split(new[] { '$' }, StringSplitOptions.RemoveEmptyEntries);
                        // Index 0 is the title and index 1 the text, which ToLinedString converts;
                        // each entry uses a black background with white text.
                        CarmicBalancingExpList.Add(new ChakraResultModel(header[0], header[1].ToLinedString(), Color.Black, Color.White));
                    }
                }
            }
        }

        /// <summary>
        /// System.Timers raises Elapsed on a thread-pool thread, not the UI thread, so the reveal
        /// is posted to the UI thread.
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            timer.Elapsed -= Timer_Elapsed;
            Device.BeginInvokeOnMainThread(() =>
            {
                // The check covers the case where the ad already closed, so the dialog is hidden
                // only if that has not happened.
                if (!IsPageVisible)
                {
                    UserDialogs.Instance.HideLoading();
                    IsPageVisible = true;
                }
            });
        }

        private void Current_OnInterstitialClosed(object sender, EventArgs e)
        {
            // Both handlers leave the shared instance, so later ad events from other pages do not
            // reach this view model.
            CrossMTAdmob.Current.OnInterstitialLoaded -= Current_OnInterstitialLoaded;
            CrossMTAdmob.Current.OnInterstitialClosed -= Current_OnInterstitialClosed;

            IsPageVisible = true;
        }

        private void Current_OnInterstitialLoaded(object sender, EventArgs e)
        {
            // If the timer already revealed the page, it also hid the dialog, so it is not hidden
            // again.
            if (!IsPageVisible)
                UserDialogs.Instance.HideLoading();

            // Shown even when the timer already revealed the page, so the ad can appear over
            // visible content.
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
