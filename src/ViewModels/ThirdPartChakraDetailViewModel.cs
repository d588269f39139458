/*
 * Shows nine chakra results of an analysis, with the page held behind an interstitial ad in the
 * same way as the karmic balance page. The constructor shows a loading dialog, requests an ad and
 * starts a fallback timer. Closing the ad, or the timer firing first, sets the shared
 * IsPageVisible flag. Initialize takes the analysis from the navigation parameters and LoadData
 * splits its chakra text into a fixed, ordered list of titled, coloured entries. Destroy stops the
 * timer and detaches the ad handlers. ChakraResultModel is the item type both pages bind to.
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
    public class ThirdPartChakraDetailViewModel : ViewModelBase
    {
        /// <summary>
        /// Fallback that reveals the page if no ad loads within the configured interval.
        /// </summary>
        private Timer timer;

        public ThirdPartChakraDetailViewModel(INavigationService navigationService, IFirebaseService firebaseService)
            : base(navigationService, firebaseService)
        {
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

        /// <summary>
        /// False until the ad closes or the timer fires, and the view keys its content on it.
        /// </summary>
        private bool _isPageVisible;
        public bool IsPageVisible
        {
            get { return _isPageVisible; }
            set { SetProperty(ref _isPageVisible, value); }
        }

        private ObservableCollection<ChakraResultModel> _chakraResultList = new ObservableCollection<ChakraResultModel>();
        public ObservableCollection<ChakraResultModel> ChakraResultList
        {
            get { return _chakraResultList; }
            set { SetProperty(ref _chakraResultList, value); }
        }

        public override void Initialize(INavigationParameters parameters)
        {
            if (parameters.ContainsKey("Analysis"))
            {
                NameAnalyse = parameters.GetValue<AnalysisModel>("Analysis");
                // Runs only when an "Analysis" parameter was passed; otherwise the list stays
                // empty.
                LoadData();
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread, because System.Timers has no synchronizing object set
        /// here, so the reveal is posted to the main thread.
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

        private void LoadData()
        {
            // The text is split on '#' with empty segments dropped, and positions 0 to 8 map in
            // order to the nine fixed titles below, so at least nine non-empty segments are
            // expected and any extra are ignored.
            string[] all = NameAnalyse.ChakraAnalysis.Split(new[] { '#' }, StringSplitOptions.RemoveEmptyEntries);
            // Each entry pairs a hex background with a text colour: black on light backgrounds
            // such as yellow or pink, white on dark ones.
            ChakraResultList.Add(new ChakraResultModel("1. Çakra / Kök Çakra", all[0], Color.FromHex("#ff0000"), Color.White));
            ChakraResultList.Add(new ChakraResultModel("2. Çakra / Sakral Çakra / Karın Çakrası", all[1], Color.FromHex("#ffa500"), Color.Black));
            ChakraResultList.Add(new ChakraResultModel("3. Çakra / Solar Pleksus Çakrası / Mide Çakrası", all[2], Color.FromHex("#ffff00"), Color.Black));
            ChakraResultList.Add(new ChakraResultModel("4. Çakra / Kalp Çakrası", all[3], Color.FromHex("#008000"), Color.White));
            ChakraResultList.Add(new ChakraResultModel("5. Çakra / Boğaz Çakrası", all[4], Color.FromHex("#30d5c8"), Color.Black));
            ChakraResultList.Add(new ChakraResultModel("6. Çakra / Üçüncü Göz Çakrası", all[5], Color.FromHex("#4B0082"), Color.White));
            ChakraResultList.Add(new ChakraResultModel("7. Çakra / Tepe Çakra / Taç Çakra", all[6], Color.FromHex("#800080"), Color.White));
            ChakraResultList.Add(new ChakraResultModel("8. Çakra / Aura", all[7], Color.FromHex("#ffc0cb"), Color.Black));
            // Unlike the karmic page, the text is added as it stands, without ToLinedString.
            ChakraResultList.Add(new ChakraResultModel("9. Çakra / Astral Beden", all[8], Color.FromHex("#cd7f32"), Color.White));
        }

        private void Current_OnInterstitialClosed(object sender, EventArgs e)
        {
            CrossMTAdmob.Current.OnInterstitialLoaded -= Current_OnInterstitialLoaded;
            CrossMTAdmob.Current.OnInterstitialClosed -= Current_OnInterstitialClosed;

            // Set last, after both handlers are detached.
            IsPageVisible = true;
        }

        private void Current_OnInterstitialLoaded(object sender, EventArgs e)
        {
            // The timer may already have hidden the dialog and shown the page, in which case only
            // the ad is shown.
            if (!IsPageVisible)
                UserDialogs.Instance.HideLoading();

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

    /// <summary>
    /// A plain data holder without change notification, so editing an item after it is added to a
    /// list does not update the bound view.
    /// </summary>
    public class ChakraResultModel
    {
        public string Title { get; set; }
        public string Content { get; set; }
        public Color BackColor { get; set; }
        public Color TextColor { get; set; }
        /// <summary>
        /// The background colour is passed as color and stored as BackColor.
        /// </summary>
        public ChakraResultModel(string title, string content, Color color, Color textColor)
        {
            Title = title;
            Content = content;
            BackColor = color;
            TextColor = textColor;
        }
    }
}
