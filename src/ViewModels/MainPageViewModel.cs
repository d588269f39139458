/*
 * Collects a name, an optional maiden surname and a birth date, checks and confirms them, then
 * fills the shared NameAnalyse model with numbers from StaticMethods and explanation texts fetched
 * through FirebaseService. CalculateNumberOfNameCommand runs OpenConfirmDialog, which may log in
 * anonymously before it starts CalculateMethod. CalculateMethod sets ShowResults to true only
 * after every lookup has succeeded, and that flag gates the view's way to AllResultsPage and to
 * saving. OnNavigatedTo either keeps an earlier result visible or resets the view state when no
 * name has been entered. ShowResultsCommand and SaveAnalysisCommand both work on the same
 * NameAnalyse instance, so they see whatever the last calculation left in it.
 */
using Acr.UserDialogs;
using MarcTron.Plugin;
using Numerology.Constants;
using Numerology.Model;
using Numerology.Services;
using Prism.Commands;
using Prism.Navigation;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Numerology.ViewModels
{
    /// <summary>
    /// Main entry page: input fields are bound here, while the person's name and all results live
    /// on NameAnalyse rather than in this class.
    /// </summary>
    public class MainPageViewModel : ViewModelBase
    {
        #region Services
        /// <summary>
        /// Local store used to check for and write saved analyses.
        /// </summary>
        private ILocalDatabaseService _localService;
        #endregion

        #region Private Variables
        private bool _showResult;
        /// <summary>
        /// Backs KizlikSoyadi; when it is non-empty it is appended to the name for the chakra
        /// analysis only.
        /// </summary>
        private string _kizlikSoyadi;
        /// <summary>
        /// Day, month and year stay as raw strings until ReturnValidDateForBirthday checks them in
        /// OpenConfirmDialog.
        /// </summary>
        private string _day;
        private string _month;
        private string _year; 
        #endregion

        #region Constructor
        public MainPageViewModel(INavigationService navigationService, IFirebaseService firebaseService, ILocalDatabaseService localService) : base(navigationService,firebaseService)
        {
            _localService = localService;
            // The calculate button goes through the confirmation dialog first, never straight to
            // CalculateMethod.
            CalculateNumberOfNameCommand = new DelegateCommand(OpenConfirmDialog);
            ShowResultsCommand = new DelegateCommand(ShowResultsPageMethod);
            SaveAnalysisCommand = new DelegateCommand(SaveAnalysisMethod);
            // A fresh model per view model; the name entry binds into it, and every calculation
            // step writes its results into it.
            NameAnalyse = new AnalysisModel();

            CrossMTAdmob.Current.UserPersonalizedAds = true;
        }

        /// <summary>
        /// Writes NameAnalyse locally only when IsRecordExists reports no match; for an existing
        /// record nothing happens and no message is shown. A failed save shows a toast and also
        /// sends a log entry through FirebaseService.
        /// </summary>
        private void SaveAnalysisMethod()
        {
            var recordExists = _localService.IsRecordExists(NameAnalyse);

            if (!recordExists)
            {
                var saveStatus = _localService.SaveProfileToLocal(NameAnalyse);

                if (saveStatus)
                {
                    // Shown for ten seconds so the user can read where saved analyses are found.
                    UserDialogs.Instance.Toast("Analiz kaydedildi. Anasayfa sağ üst menüden analize ulaşabilirsiniz.", TimeSpan.FromSeconds(10));
                }
                else
                {
                    UserDialogs.Instance.Toast("Bir hata oluştu. Lütfen sonra tekrar deneyiniz.");
                    FirebaseService.SendLogData("LocalDB", "Analiz kaydedilemedi");
                }
            }
        }
        #endregion

        #region Public Variables

        public DelegateCommand CalculateNumberOfNameCommand { get; }
        public DelegateCommand ShowResultsCommand { get; }
        public DelegateCommand SaveAnalysisCommand { get; }

        public string KizlikSoyadi { get => _kizlikSoyadi; set => SetProperty(ref _kizlikSoyadi, value); }
        public bool ShowResults { get => _showResult; set => SetProperty(ref _showResult, value); }

        public string DayOfBirth { get => _day; set => SetProperty(ref _day, value); }
        public string MonthOfBirth { get => _month; set => SetProperty(ref _month, value); }
        public string YearOfBirth { get => _year; set => SetProperty(ref _year, value); } 
        #endregion

        #region Private Methods

        /// <summary>
        /// Passes the current model under "Analysis" and HasDelete as the string "false"; the
        /// saved-analysis list opens the same page with "true".
        /// </summary>
        private async void ShowResultsPageMethod()
        {
            NavigationParameters keyValuePairs = new NavigationParameters();
            keyValuePairs.Add("Analysis", NameAnalyse);
            keyValuePairs.Add("HasDelete", "false");
            await NavigationService.NavigateAsync("AllResultsPage", keyValuePairs);
        }

        /// <summary>
        /// The date strings and the name must both pass before anything else runs; a null
        /// dictionary or an empty name gives the format toast. CalculateMethod is async void, so
        /// each call to it returns at its first await and this method does not wait for the
        /// analysis to finish.
        /// </summary>
        private async void OpenConfirmDialog()
        {
            var checkDate = StaticMethods.ReturnValidDateForBirthday(DayOfBirth, MonthOfBirth, YearOfBirth);

            if (checkDate != null && !String.IsNullOrEmpty(NameAnalyse.NameOfPerson))
            {
                try
                {
                    // If the dictionary holds a day the month lacks, such as 31 with month 2, this
                    // constructor throws ArgumentOutOfRangeException and the catch below reports
                    // an invalid date.
                    NameAnalyse.BirthDate = new DateTime(checkDate["Year"], checkDate["Month"], checkDate["Day"]);
                    // Formatted with the current culture, so "/" becomes that culture's date
                    // separator: 5 March 1990 gives "05.03.1990" in a culture that uses dots,
                    // while the dialog text below uses the invariant culture and shows
                    // "05/03/1990".
                    NameAnalyse.StringBirthDate = NameAnalyse.BirthDate.ToString("dd/MM/yyyy");
                    var result = await UserDialogs.Instance.ConfirmAsync($"Adınızı '{NameAnalyse.NameOfPerson}' olarak, doğum tarihinizi '{NameAnalyse.BirthDate.ToString("dd/MM/yyyy",CultureInfo.InvariantCulture)}' olarak girdiniz. Onaylıyor musunuz?", "Onayla", "Evet", "Hayır");

                    if (result)
                    {
                        // Anonymous login is attempted only when there is no valid current user;
                        // if it fails, no analysis runs and the user is told to check the
                        // connection.
                        if (!FirebaseService.IsCurrentUserValid())
                        {
                            var loginStatus = await FirebaseService.LoginAnonymously();
                            if (loginStatus)
                            {
                                CalculateMethod();
                            }
                            else
                            {
                                UserDialogs.Instance.Toast("Analiz için internet bağlantısı gerekmektedir. Lütfen internet bağlantınızı kontrol ediniz.", TimeSpan.FromSeconds(5));
                                return;
                            }
                        }
                        else
                        {
                            CalculateMethod();
                        }
                    }
                }
                catch
                {
                    UserDialogs.Instance.Toast("Lütfen gerçerli bir tarih giriniz..");
                }
            }
            else
            {
                UserDialogs.Instance.Toast("İsim alanı ve doğum tarihi geçerli formatta değil. Lütfen geçerli bilgi giriniz.", TimeSpan.FromSeconds(6));
            }
        } 
        #endregion

        /// <summary>
        /// Loads an interstitial so CalculateMethod may find one ready. A model that already has a
        /// name keeps its results visible on return; otherwise the birth date is reset to now,
        /// results are hidden and the maiden surname is cleared, while the day, month and year
        /// strings are left as they were.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            CrossMTAdmob.Current.LoadInterstitial("ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX");
            if(!String.IsNullOrEmpty(NameAnalyse.NameOfPerson))
            {
                ShowResults = true;
            }
            else
            {
                NameAnalyse.BirthDate = DateTime.Now;
                ShowResults = false;
                KizlikSoyadi = "";
            }
        }

        /// <summary>
        /// Runs every analysis step in a fixed order, each computing a number with StaticMethods
        /// and then awaiting its text lookups one after another. An exception at any step stops the
        /// rest, leaves the model partly filled with ShowResults still false, and ends in the
        /// catch. The loading overlay covers the whole run and is hidden after either path.
        /// </summary>
        private async void CalculateMethod()
        {
            UserDialogs.Instance.ShowLoading("Bilgileriniz İşleniyor... \n\n Lütfen Bekleyiniz.... \n\n Bu İşlem Birkaç Dk Sürebilir...");
            // An earlier analysis stays hidden until this one has fully succeeded.
            ShowResults = false;

            // The ad is shown only if one is already loaded; the calculation never waits for an
            // ad.
            if (CrossMTAdmob.Current.IsInterstitialLoaded())
            {
                CrossMTAdmob.Current.ShowInterstitial();
            }

            try
            {
                //=====First part Calculation=======
                NameAnalyse.FirstLetterNumber = StaticMethods.GetStartingLetter(NameAnalyse.NameOfPerson).ToString();
                // The first-letter number, stored as a string, is the key into the letter meanings
                // collection.
                NameAnalyse.FirstLetterExplanation = await FirebaseService.GetMeans(NameAnalyse.FirstLetterNumber, Constants.Constants.LettersMeans);

                // The dictionary must hold the Odd, Multiple and All keys; a missing key throws
                // KeyNotFoundException, which the catch below handles.
                Dictionary<EffectOfLetter, int> effectsOfLetters = StaticMethods.GetEffectsOfLetters(NameAnalyse.NameOfPerson);

                NameAnalyse.NumOfOddOnes = effectsOfLetters[EffectOfLetter.Odd];
                NameAnalyse.NumOfMultipleOnes = effectsOfLetters[EffectOfLetter.Multiple];
                NameAnalyse.NumOfAllOnes = effectsOfLetters[EffectOfLetter.All];

                // A list can name more than one letter group; each explanation is appended after
                // two newlines, so the combined text starts with a blank line.
                List<string> theMostLetter = StaticMethods.FindTheBiggestOfEffectsOfLetters(NameAnalyse.NumOfOddOnes, NameAnalyse.NumOfMultipleOnes, NameAnalyse.NumOfAllOnes);

                // Cleared first so a second run does not append to the earlier text.
                NameAnalyse.LettersOddMultipleAllExplanation = "";

                foreach (var letter in theMostLetter)
                {
                    var explanation = await FirebaseService.GetMeans(letter, Constants.Constants.OddMultipleAllLettersMeans);
                    NameAnalyse.LettersOddMultipleAllExplanation = $"{NameAnalyse.LettersOddMultipleAllExplanation}\n\n{explanation}";
                }

                //=====Second Part Calculation============

                NameAnalyse.NumOfSoulInstinct = StaticMethods.GetSoulInstinctNumber(NameAnalyse.NameOfPerson);
                // GetMeansAsAll returns a title and a result; the result is turned into display
                // text with ToLinedString.
                var soulData = await FirebaseService.GetMeansAsAll(NameAnalyse.NumOfSoulInstinct.ToString(), Constants.Constants.SoulInstinctsMeans);
                NameAnalyse.TitleOfSoulInstinct = soulData.Title;
                NameAnalyse.SoulInstinctExplanation = soulData.Result.ToLinedString();

                NameAnalyse.NumOfPersonality = StaticMethods.GetPersonalityNumber(NameAnalyse.NameOfPerson);
                NameAnalyse.UnseenPersonalityExplanation = await FirebaseService.GetMeans(NameAnalyse.NumOfPersonality.ToString(), Constants.Constants.UnseenPersonalityMeans);

                NameAnalyse.NumOfFate = StaticMethods.GetFateNumber(NameAnalyse.NameOfPerson);
                NameAnalyse.FateNumberExplanation = await FirebaseService.GetMeans(NameAnalyse.NumOfFate.ToString(), Constants.Constants.FateNumberMeans);

                //=================3.BOLUM=================
                Dictionary<int, int> chakraAnalysis;

                // The maiden surname is joined to the name with no separator, and the carmic
                // numbers come from whichever chakra analysis was built.
                if (!String.IsNullOrEmpty(KizlikSoyadi))
                {
                    chakraAnalysis = StaticMethods.GetChakraAnalysis(NameAnalyse.NameOfPerson + KizlikSoyadi);
                    NameAnalyse.CarmicNumbers = StaticMethods.GetCarmicChakras(chakraAnalysis);
                }
                else
                {
                    chakraAnalysis = StaticMethods.GetChakraAnalysis(NameAnalyse.NameOfPerson);
                    NameAnalyse.CarmicNumbers = StaticMethods.GetCarmicChakras(chakraAnalysis);
                }
                
                // ChakraAnalysis starts with a newline and each entry ends with '#'. ChakraValues
                // collects "key-value," pairs with a trailing comma, so {1:2, 2:4} gives
                // "1-2,2-4,".
                NameAnalyse.ChakraAnalysis = "\n";
                NameAnalyse.ChakraValues = "";

                foreach (var item in chakraAnalysis)
                {
                    string resultString = "";

                    // Each chakra has its own collection named from its key, so key 4 reads the
                    // definition from "4ChakraMean".
                    var definition = await FirebaseService.GetMeansAsAll("Definition", $"{item.Key}ChakraMean");

                    // All counts of 3 or more share the "3" text: a value of 5 looks up key "3",
                    // while the sentence below still shows 5.
                    if (item.Value >= 3)
                    {
                        resultString = await FirebaseService.GetMeans("3", $"{item.Key}ChakraMean");
                    }
                    else
                    {
                        resultString = await FirebaseService.GetMeans(item.Value.ToString(), $"{item.Key}ChakraMean");
                    }

                    NameAnalyse.ChakraAnalysis += $"{definition.Result} \n\n{item.Key} .Çakrada {item.Value} Birim Enerjiye Sahipsiniz:\n\n{resultString}#";
                    NameAnalyse.ChakraValues = $"{NameAnalyse.ChakraValues}{item.Key}-{item.Value},";
                }

                //*******Carmic Balancing*******
                var carmacItems = NameAnalyse.CarmicNumbers.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);

                // Reset so a run with no carmic items leaves it empty rather than holding an
                // earlier result.
                NameAnalyse.CarmicNumbersAllBalancingExp = "";

                if (carmacItems.Length > 0)
                {
                    // Balancing texts are fetched only when the first item is shorter than five
                    // characters; otherwise the field stays empty. For example "2-5" splits into
                    // "2" and "5", and each is looked up after trimming.
                    if (carmacItems[0].Length < 5)
                    {
                        foreach (var item in carmacItems)
                        {
                            var res = await FirebaseService.GetMeansAsAll(item.Trim(), Constants.Constants.ChakraBalancing);

                            // '$' separates an item's title from its text, and '#' ends each item.
                            NameAnalyse.CarmicNumbersAllBalancingExp = $"{NameAnalyse.CarmicNumbersAllBalancingExp}{res.Title}${res.Result}#";
                        }
                    }
                }

                //=========4.Bölüm Calculation========
                NameAnalyse.NumOfDayOfBirth = StaticMethods.GetNumOfDayOfBirth(NameAnalyse.BirthDate);
                NameAnalyse.BirthdayExplanation = await FirebaseService.GetMeans(NameAnalyse.NumOfDayOfBirth.ToString(), Constants.Constants.BirthDayMeans);

                NameAnalyse.NumOfLifeGoal = StaticMethods.GetNumOfLifeGoal(NameAnalyse.BirthDate);
                var lifegoalResult = await FirebaseService.GetMeansAsAll(NameAnalyse.NumOfLifeGoal.ToString(), Constants.Constants.LifeGoalNumberMean);
                NameAnalyse.LifeGoalTitle = lifegoalResult.Title;
                NameAnalyse.LifeGoalExplanation = lifegoalResult.Result.ToLinedString();

                // The aura lookup uses the life-goal number as its key; there is no separate aura
                // number.
                var aura = await FirebaseService.GetMeansAsAll(NameAnalyse.NumOfLifeGoal.ToString(), Constants.Constants.AuraColorMean);
                NameAnalyse.AuraTitle = aura.Title;
                NameAnalyse.AuraExplanation = aura.Result.ToLinedString();

                // Harmony numbers are kept as strings and used as lookup keys directly.
                NameAnalyse.HarmonyOfLifeGoalAndSoulNumbers = StaticMethods.HarmonyOfLifeGoalAndSoul(NameAnalyse.NumOfLifeGoal, NameAnalyse.NumOfSoulInstinct).ToString();
                NameAnalyse.HarmonyOfLifeGoalAndSoulExplanation = await FirebaseService.GetMeans(NameAnalyse.HarmonyOfLifeGoalAndSoulNumbers, Constants.Constants.HarmonyOfLifeGoalAndSoulMeans);

                NameAnalyse.HarmonyOfLifeGoalAndFateNumbers = StaticMethods.HarmonyOfLifeGoalAndFate(NameAnalyse.NumOfLifeGoal,NameAnalyse.NumOfFate).ToString();
                NameAnalyse.HarmonyOfLifeGoalAndFateExplanation = await FirebaseService.GetMeans(NameAnalyse.HarmonyOfLifeGoalAndFateNumbers, Constants.Constants.HarmonyOfLifeGoalAndFateMeans);

                NameAnalyse.HarmonyOfSoulAndFateNumbers = StaticMethods.HarmonyOfSoulAndFate(NameAnalyse.NumOfSoulInstinct,NameAnalyse.NumOfFate).ToString();
                NameAnalyse.HarmonyOfSoulAndFateExplanation = await FirebaseService.GetMeans(NameAnalyse.HarmonyOfSoulAndFateNumbers, Constants.Constants.HarmonyOfFateAndSoulMeans);

                // Derived from the life-goal number alone; no text is fetched for it.
                NameAnalyse.PeakFightCycles = StaticMethods.GetPeakFightCycle(NameAnalyse.NumOfLifeGoal);

                //*****************Peak Part********************

                NameAnalyse.FirstPeakNumber = StaticMethods.GetFirstPeakNumber(NameAnalyse.BirthDate);
                var firstPeakResult = await FirebaseService.GetMeansAsAll(NameAnalyse.FirstPeakNumber.ToString(), Constants.Constants.PeakNumberMean);
                NameAnalyse.FirstPeakTitle = firstPeakResult.Title;
                NameAnalyse.FirstPeakNumberExplanation = firstPeakResult.Result.ToLinedString();

                NameAnalyse.SecondPeakNumber = StaticMethods.GetSecondPeakNumber(NameAnalyse.BirthDate);
                var secondPeakResult = await FirebaseService.GetMeansAsAll(NameAnalyse.SecondPeakNumber.ToString(), Constants.Constants.PeakNumberMean);
                NameAnalyse.SecondPeakTitle = secondPeakResult.Title;
                NameAnalyse.SecondPeakNumberExplanation = secondPeakResult.Result.ToLinedString();

                // Built from the first and second peak numbers, so it has to come after them; the
                // third fight number below depends on its two predecessors in the same way.
                NameAnalyse.ThirdPeakNumber = StaticMethods.GetThirdPeakNumber(NameAnalyse.FirstPeakNumber, NameAnalyse.SecondPeakNumber);
                var thirdPeakResult = await FirebaseService.GetMeansAsAll(NameAnalyse.ThirdPeakNumber.ToString(), Constants.Constants.PeakNumberMean);
                NameAnalyse.ThirdPeakTitle = thirdPeakResult.Title;
                NameAnalyse.ThirdPeakNumberExplanation = thirdPeakResult.Result.ToLinedString();

                NameAnalyse.ForthPeakNumber = StaticMethods.GetForthPeakNumber(NameAnalyse.BirthDate);
                var forthPeakResult = await FirebaseService.GetMeansAsAll(NameAnalyse.ForthPeakNumber.ToString(), Constants.Constants.PeakNumberMean);
                NameAnalyse.ForthPeakTitle = forthPeakResult.Title;
                NameAnalyse.ForthPeakNumberExplanation = forthPeakResult.Result.ToLinedString();

                //**********Fight Part************

                NameAnalyse.FirstFightNumber = StaticMethods.GetFirstFightNumber(NameAnalyse.BirthDate);
                var firstResult = await FirebaseService.GetMeansAsAll(NameAnalyse.FirstFightNumber.ToString(), Constants.Constants.FightNumberMean);
                NameAnalyse.FirstFightTitle = firstResult.Title;
                NameAnalyse.FirstFightNumberExplanation = firstResult.Result.ToLinedString();

                NameAnalyse.SecondFightNumber = StaticMethods.GetSecondFightNumber(NameAnalyse.BirthDate);
                var secondResult = await FirebaseService.GetMeansAsAll(NameAnalyse.SecondFightNumber.ToString(), Constants.Constants.FightNumberMean);
                NameAnalyse.SecondFightTitle = secondResult.Title;
                NameAnalyse.SecondFightNumberExplanation = secondResult.Result.ToLinedString();

                NameAnalyse.ThirdFightNumber = StaticMethods.GetThirdFightNumber(NameAnalyse.FirstFightNumber, NameAnalyse.SecondFightNumber);
                var thirdResult = await FirebaseService.GetMeansAsAll(NameAnalyse.ThirdFightNumber.ToString(), Constants.Constants.FightNumberMean);
                NameAnalyse.ThirdFightTitle = thirdResult.Title;
                NameAnalyse.ThirdFightNumberExplanation = thirdResult.Result.ToLinedString();

                NameAnalyse.ForthFightNumber = StaticMethods.GetForthFightNumber(NameAnalyse.BirthDate);
                var forthResult = await FirebaseService.GetMeansAsAll(NameAnalyse.ForthFightNumber.ToString(), Constants.Constants.FightNumberMean);
                NameAnalyse.ForthFightTitle = forthResult.Title;
                NameAnalyse.ForthFightNumberExplanation = forthResult.Result.ToLinedString();

                //**********Life Cycle***********
                NameAnalyse.LifeCycle = StaticMethods.GetLifeCycle(NameAnalyse.NumOfLifeGoal);

                // The youth, adult and old-age effects all read from the same period meanings
                // collection.
                NameAnalyse.YouthPeriodEffect = StaticMethods.GetYouthPeriodEffects(NameAnalyse.BirthDate);
                var youthResult = await FirebaseService.GetMeansAsAll(NameAnalyse.YouthPeriodEffect.ToString(), Constants.Constants.PeriodNumberMean);

                NameAnalyse.YouthCycleTitle = youthResult.Title;
                NameAnalyse.YouthPeriodEffectExplanation = youthResult.Result.ToLinedString();

                NameAnalyse.AdultPeriodEffect = StaticMethods.GetAdultPeriodEffects(NameAnalyse.BirthDate);
                var adultResult = await FirebaseService.GetMeansAsAll(NameAnalyse.AdultPeriodEffect.ToString(), Constants.Constants.PeriodNumberMean);
                NameAnalyse.AdultCycleTitle = adultResult.Title;
                NameAnalyse.AdultPeriodEffectExplanation = adultResult.Result.ToLinedString();

                NameAnalyse.OldAgePeriodEffect = StaticMethods.GetOldAgePeriodEffects(NameAnalyse.BirthDate);
                var oldResult = await FirebaseService.GetMeansAsAll(NameAnalyse.OldAgePeriodEffect.ToString(), Constants.Constants.PeriodNumberMean);
                NameAnalyse.OldCycleTitle = oldResult.Title;
                NameAnalyse.OldAgePeriodEffectExplanation = oldResult.Result.ToLinedString();

                //***************PinCode******************
                NameAnalyse.PinCodeFirstFiveNumber = StaticMethods.GetPinCodeFirstFiveNumber(NameAnalyse.BirthDate);
                // The split needs at least three entries or the indexing below throws
                // IndexOutOfRangeException into the catch; only the first three get explanations,
                // so "1,2,3,4,5" looks up keys "1", "2" and "3".
                string[] pins = NameAnalyse.PinCodeFirstFiveNumber.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                NameAnalyse.FirstPinNumberExplanation = await FirebaseService.GetMeans(pins[0], Constants.Constants.PinCodeFirstNumberMean);
                NameAnalyse.SecondPinNumberExplanation = await FirebaseService.GetMeans(pins[1], Constants.Constants.PinCodeSecondNumberMean);
                NameAnalyse.ThirdPinNumberExplanation = await FirebaseService.GetMeans(pins[2], Constants.Constants.PinCodeThirdNumberMean);

                // Set only here, after every lookup has succeeded.
                ShowResults = true;

                // The alert is not awaited, so sending the data and hiding the loading overlay go
                // on while it is open.
                UserDialogs.Instance.Alert("Analiziniz tamamlandı. Sonuçları görmek için 'Sonuçları Gör' butonuna basınız. Ayrıca internet bağlantınızın stabil olduğundan emin olunuz.", "Bilgi", "Anladım");

                // The name and the invariant-formatted birth date are sent only after a complete
                // analysis.
                FirebaseService.SendUserDataToFB(NameAnalyse.NameOfPerson, NameAnalyse.BirthDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
            }
            catch (Exception ex)
            {
                // The log entry holds the exception message, the name and the birth date in
                // default ToString format.
                Console.WriteLine(ex.Message);
                FirebaseService.SendLogData("Analyse Calculation", ex.Message + "name: " + NameAnalyse.NameOfPerson + "Birthdate: " + NameAnalyse.BirthDate.ToString());
                UserDialogs.Instance.Toast("Lütfen internet bağlantınızı kontrol ediniz ve tekrar deneyiniz.", TimeSpan.FromSeconds(5));
            }
            
            // Placed after the try/catch so the overlay closes after both success and failure.
            UserDialogs.Instance.HideLoading();
        }

    }
}
