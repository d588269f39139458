/*
 * Builds a donut chart of nine chakra counts for the AnalysisModel passed in navigation, shown
 * behind a loading dialog and an interstitial ad. The constructor starts the loading dialog, a
 * fallback timer and the ad request. Initialize parses the analysis's chakra string into
 * ChakraValues, builds the two X-count summary strings and prepares the chart entries with
 * LoadData. The page is revealed and LoadGraph builds the chart when the timer elapses or when the
 * ad closes, whichever comes first. IsPageVisible is the shared flag that lets the timer path skip
 * its work once the page is already shown.
 */
using System;
using System.Collections.Generic;
using Acr.UserDialogs;
using Microcharts;
using MarcTron.Plugin;
using Numerology.Model;
using Numerology.Services;
using Prism.Navigation;
using SkiaSharp;
using Xamarin.Essentials;
using Xamarin.Forms;
using Timer = System.Timers.Timer;

namespace Numerology.ViewModels
{
    public class ThirdPartViewModel : ViewModelBase
    {
        private bool _isPageVisible;
        private DonutChart _chakraChart;
        private ChartEntry[] entries;
        private Timer timer;
        private Dictionary<int, int> _chakraValues = new Dictionary<int, int>();
        private string _familyChakras;
        private string _businessChakras;


        public ThirdPartViewModel(INavigationService navigationService, IFirebaseService firebaseService) :
            base(navigationService, firebaseService)
        {
            // Fallback for when no ad is shown: after TIME_INTERVAL the page is revealed anyway.
            timer = new Timer();
            timer.Interval = Constants.Constants.TIME_INTERVAL;
            timer.Elapsed += Timer_Elapsed;
            timer.Enabled = true;
            // The dialog is hidden by the timer path or by the ad loading, whichever happens first
            // while the page is still hidden.
            UserDialogs.Instance.ShowLoading("Yükleniyor...");
            CrossMTAdmob.Current.LoadInterstitial("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
            // Both handlers are removed again in Current_OnInterstitialClosed, or in Destroy.
            CrossMTAdmob.Current.OnInterstitialLoaded += Current_OnInterstitialLoaded;
            CrossMTAdmob.Current.OnInterstitialClosed += Current_OnInterstitialClosed;
        }

        public override void Initialize(INavigationParameters parameters)
        {
            if (parameters.ContainsKey("Analysis"))
            {
                NameAnalyse = parameters.GetValue<AnalysisModel>("Analysis");
                

                // Expects comma-separated "key-value" pairs, e.g. "1-3, 2-0, 9-2" gives {1:3, 2:0,
                // 9:2}. A non-number throws in int.Parse, a pair without '-' throws on keyAndValue[1], and a
                // repeated key throws in Add.
                var values = NameAnalyse.ChakraValues.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var pair in values)
                {
                    var keyAndValue = pair.Trim().Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    this.ChakraValues.Add(int.Parse(keyAndValue[0].Trim()), int.Parse(keyAndValue[1].Trim()));
                }

                // A key found in Constants.FamilyChakras goes to the family string, and every
                // other key except 9 goes to the business string. Key 9 lands in neither unless
                // FamilyChakras holds it. For example, {1:2, 2:3, 9:5} with 2 in FamilyChakras
                // gives family "XXX" and business "XX".
                foreach (var chakra in ChakraValues)
                {
                    if (Constants.Constants.FamilyChakras.Contains(chakra.Key))
                    {
                        string str = "";
                        for (int a = 0; a < chakra.Value; a++)
                        {
                            str += "X";
                        }

                        // FamilyChakras starts as null, and in C# null plus a string is just the
                        // string, so the first append needs no initial value.
                        FamilyChakras += str;
                    }
                    else if (chakra.Key != 9)
                    {
                        string str = "";
                        for (int a = 0; a < chakra.Value; a++)
                        {
                            str += "X";
                        }

                        BusinessChakras += str;
                    }
                }

                // The header is prefixed after the loop, so if no chakra matched, only the header
                // remains.
                FamilyChakras = "2, 4 ve 6. Çakralarınızdaki Toplam Enerji: \n\n" + FamilyChakras;
                BusinessChakras = "1, 3, 5, 7 ve 8. Çakralarınızdaki Toplam Enerji: \n\n" + BusinessChakras;
                // Must run here, because LoadGraph only reads the entries array that LoadData
                // fills.
                LoadData();
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread and unsubscribes itself, so this timer reveals the page at
        /// most once. The UI work is marshalled to the main thread. If the ad has already closed,
        /// IsPageVisible is true and nothing is done.
        /// </summary>
        private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            timer.Elapsed -= Timer_Elapsed;
            Device.BeginInvokeOnMainThread(() =>
            {
                if (!IsPageVisible)
                {
                    UserDialogs.Instance.HideLoading();
                    IsPageVisible = true;
                    LoadGraph();
                }
            });
        }

        /// <summary>
        /// Reads keys 1 through 9 from ChakraValues, and a missing key throws KeyNotFoundException.
        /// Each entry is sized by its chakra's count and labelled like "3.Çakra", with a value
        /// label such as "2x" for a count of 2.
        /// </summary>
        private void LoadData()
        {
            entries = new[]
            {
                new ChartEntry(ChakraValues[1])
                {
                    Label = "1.Çakra",
                    ValueLabel = $"{ChakraValues[1]}x",
                    Color = SKColor.Parse("#ff0000"),
                    ValueLabelColor = SKColor.Parse("#ff0000"),
                },
                new ChartEntry(ChakraValues[2])
                {
                    Label = "2.Çakra",
                    ValueLabel = $"{ChakraValues[2]}x",
                    Color = SKColor.Parse("#ffa500"),
                    ValueLabelColor = SKColor.Parse("#ffa500"),
                },
                new ChartEntry(ChakraValues[3])
                {
                    Label = "3.Çakra",
                    ValueLabel = $"{ChakraValues[3]}x",
                    Color = SKColor.Parse("#ffff00"),
                    ValueLabelColor = SKColor.Parse("#ffff00"),
                },
                new ChartEntry(ChakraValues[4])
                {
                    Label = "4.Çakra",
                    ValueLabel = $"{ChakraValues[4]}x",
                    Color = SKColor.Parse("#008000"),
                    ValueLabelColor = SKColor.Parse("#008000"),
                },
                new ChartEntry(ChakraValues[5])
                {
                    Label = "5.Çakra",
                    ValueLabel = $"{ChakraValues[5]}x",
                    Color = SKColor.Parse("#30d5c8"),
                    ValueLabelColor = SKColor.Parse("#30d5c8"),
                },
                new ChartEntry(ChakraValues[6])
                {
                    Label = "6.Çakra",
                    ValueLabel = $"{ChakraValues[6]}x",
                    Color = SKColor.Parse("#4B0082"),
                    ValueLabelColor = SKColor.Parse("#4B0082"),
                },
                new ChartEntry(ChakraValues[7])
                {
                    Label = "7.Çakra",
                    ValueLabel = $"{ChakraValues[7]}x",
                    Color = SKColor.Parse("#800080"),
                    ValueLabelColor = SKColor.Parse("#800080"),
                },
                new ChartEntry(ChakraValues[8])
                {
                    Label = "8.Çakra",
                    ValueLabel = $"{ChakraValues[8]}x",
                    Color = SKColor.Parse("#ffc0cb"),
                    ValueLabelColor = SKColor.Parse("#ffc0cb"),
                },
                new ChartEntry(ChakraValues[9])
                {
                    Label = "9.Çakra",
                    ValueLabel = $"{ChakraValues[9]}x",
                    Color = SKColor.Parse("#cd7f32"),
                    ValueLabelColor = SKColor.Parse("#cd7f32"),
                },
            };
        }

        /// <summary>
        /// Reveals the page and builds the chart after the ad is dismissed. If the timer already
        /// did so, the chart is rebuilt.
        /// </summary>
        private void Current_OnInterstitialClosed(object sender, EventArgs e)
        {
            CrossMTAdmob.Current.OnInterstitialLoaded -= Current_OnInterstitialLoaded;
            CrossMTAdmob.Current.OnInterstitialClosed -= Current_OnInterstitialClosed;

            IsPageVisible = true;
            LoadGraph();
        }

        private void Current_OnInterstitialLoaded(object sender, EventArgs e)
        {
            // If the timer already revealed the page, the dialog is already hidden. The ad is
            // shown in either case.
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

        private void LoadGraph()
        {
            // A new chart object is assigned through the property so the bound view receives a
            // change notification.
            ChakraChart = new DonutChart
            {
                Entries = entries,
                LabelTextSize = 40,
                BackgroundColor = SKColor.Parse("#000000"),
                AnimationDuration = TimeSpan.FromSeconds(10),
                LabelMode = LabelMode.RightOnly,
                LabelColor = SKColor.Parse("#000000"),
            };
        }

        public bool IsPageVisible
        {
            get => _isPageVisible;
            set => SetProperty(ref _isPageVisible, value);
        }

        public DonutChart ChakraChart
        {
            get => _chakraChart;
            set => SetProperty(ref _chakraChart, value);
        }

        /// <summary>
        /// Initialize fills this dictionary with Add, which changes its contents without going
        /// through the setter, so those additions raise no PropertyChanged.
        /// </summary>
        public Dictionary<int, int> ChakraValues
        {
            get => _chakraValues;
            set => SetProperty(ref _chakraValues, value);
        }

        public string FamilyChakras
        {
            get => _familyChakras;
            set => SetProperty(ref _familyChakras, value);
        }

        public string BusinessChakras
        {
            get => _businessChakras;
            set => SetProperty(ref _businessChakras, value);
        }
    }
}
