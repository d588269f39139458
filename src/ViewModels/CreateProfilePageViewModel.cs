/*
 * Collects a person's name, optional maiden surname and birth day, month and year, asks the user
 * to confirm them, and then builds a full numerology analysis into the shared NameAnalyse model.
 * Initialize first refills the inputs from SecureStorage and records whether a profile already
 * exists. The command then checks the date, makes sure a Firebase user is signed in (anonymously
 * if needed) and hands off to CalculateMethod. That method pairs each number computed by
 * StaticMethods with explanation text fetched from FirebaseService. It then replaces any stored
 * local profile, writes the inputs back to SecureStorage and navigates back with a refresh flag.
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
using Xamarin.Essentials;

namespace Numerology.ViewModels
{
    public class CreateProfilePageViewModel : ViewModelBase
    {
        #region Members

        /// <summary>
        /// Local profile store; CalculateMethod uses it to delete the previous profile and save the
        /// new one.
        /// </summary>
        private ILocalDatabaseService _localService;

        /// <summary>
        /// Maiden surname. When set, it is appended to the name for the chakra and karmic analysis
        /// and kept in SecureStorage under KIZLIKSOYADI.
        /// </summary>
        private string _kizlikSoyadi;
        public string KizlikSoyadi
        {
            get { return _kizlikSoyadi; }
            set { SetProperty(ref _kizlikSoyadi, value); }
        }

        /// <summary>
        /// The birth date parts stay as raw strings bound to the form. They become numbers only
        /// when the command checks them, and they are saved back exactly as typed.
        /// </summary>
        private string _day;
        public string DayOfBirth
        {
            get { return _day; }
            set { SetProperty(ref _day, value); }
        }

        private string _month;
        public string MonthOfBirth
        {
            get { return _month; }
            set { SetProperty(ref _month, value); }
        }

        private string _year;
        public string YearOfBirth
        {
            get { return _year; }
            set { SetProperty(ref _year, value); }
        }

        /// <summary>
        /// Set by Initialize when SecureStorage already held a name; it tells CalculateMethod to
        /// delete the earlier local profile before saving the new one.
        /// </summary>
        private bool hasProfileAlready;
        #endregion

        #region Commands

        /// <summary>
        /// Bound to the form's submit action; it runs OpenConfirmDialog.
        /// </summary>
        public DelegateCommand CalculateNumberOfNameCommand { get; }

        #endregion

        #region Constructor

        public CreateProfilePageViewModel(INavigationService navigationService, IFirebaseService firebaseService, ILocalDatabaseService localService) : base(navigationService: navigationService, firebaseService: firebaseService)
        {
            _localService = localService;
            CalculateNumberOfNameCommand = new DelegateCommand(OpenConfirmDialog);

            // One model instance serves the whole page: the typed name goes straight into its
            // NameOfPerson, and CalculateMethod later fills every computed field on it.
            NameAnalyse = new AnalysisModel();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Checks the inputs, asks the user to confirm them and makes sure a signed-in user exists
        /// before the analysis starts. ReturnValidDateForBirthday must return a dictionary with
        /// Day, Month and Year entries; a null result or an empty name shows the format toast
        /// instead. CalculateMethod is started without being awaited, so this method returns while
        /// the analysis continues under its own error handling.
        /// </summary>
        private async void OpenConfirmDialog()
        {
            var val = StaticMethods.ReturnValidDateForBirthday(DayOfBirth, MonthOfBirth, YearOfBirth);
            if (val != null && !string.IsNullOrEmpty(NameAnalyse.NameOfPerson))
            {
                try
                {
                    var nameEntered = "Adınızı '" + NameAnalyse.NameOfPerson + "'";
                    // If the parts do not form a real date, for example day 31 with month 2, the
                    // DateTime constructor throws and the catch below shows the invalid date
                    // toast.
                    NameAnalyse.BirthDate = new DateTime(year: val["Year"], month: val["Month"], day: val["Day"]);
                    // Formatted with the current culture, where '/' is replaced by that culture's
                    // date separator. The confirmation text below uses the invariant culture, so
                    // it always shows slashes, e.g. 05/03/1990.
                    NameAnalyse.StringBirthDate = NameAnalyse.BirthDate.ToString("dd/MM/yyyy");
                    var birthdayEntered = "doğum tarihinizi '" + NameAnalyse.BirthDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) + "'";
                    // The user confirms name and date with Evet or declines with Hayır; declining
                    // ends the method and nothing is calculated or saved.
                    var answer = await UserDialogs.Instance.ConfirmAsync(nameEntered + " olarak, " + birthdayEntered + " olarak girdiniz. Onaylıyor musunuz?", "Onayla", "Evet", "Hayır");
                    if (answer)
                    {

                        // The analysis reads all its texts through FirebaseService, so a user must
                        // be signed in first; an anonymous login covers a first run.
                        if (!FirebaseService.IsCurrentUserValid())
                        {
                            var isLogged = await FirebaseService.LoginAnonymously();
                            if (isLogged)
                            {
                                CalculateMethod();
                            }
                            else
                            {
                                // Without a login nothing is calculated and the page stays open,
                                // so the user can try again.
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
                catch (Exception e)
                {
                    UserDialogs.Instance.Toast("Lütfen gerçerli bir tarih giriniz..");
                }
            }
            else
            {
                UserDialogs.Instance.Toast("İsim alanı ve doğum tarihi geçerli formatta değil. Lütfen geçerli bilgi giriniz.", TimeSpan.FromSeconds(6));
            }
        }

        /// <summary>
        /// Refills the form from the values saved after the last successful analysis. A missing
        /// name means a first run, so the privacy notice is shown. Otherwise hasProfileAlready is
        /// set, so the old profile gets replaced rather than duplicated.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            NameAnalyse.NameOfPerson = await SecureStorage.GetAsync("NAME");
            KizlikSoyadi = await SecureStorage.GetAsync("KIZLIKSOYADI");
            DayOfBirth = await SecureStorage.GetAsync("DAY");
            MonthOfBirth = await SecureStorage.GetAsync("MONTH");
            YearOfBirth = await SecureStorage.GetAsync("YEAR");
            if (string.IsNullOrEmpty(NameAnalyse.NameOfPerson))
            {
                await UserDialogs.Instance.AlertAsync("Sizden istenen bilgiler, numeroloji analiziniz için gerekli olan bilgilerdir. Bu bilgiler sadece telefonunuza kaydedilecek, internet üzerinde hiçbir ortama aktarılmayacak, kimse tarafından ulaşılamayacaktır.", "Önemli Bilgi", "Tamam");
            }
            else
            {
                hasProfileAlready = true;
            }
        }

        /// <summary>
        /// Builds every part of the analysis in a fixed order, each computed number followed by an
        /// awaited lookup of its text. Several steps reuse earlier results: the life goal number
        /// feeds the aura, harmony and cycle values, and the third peak and fight numbers come from
        /// the first and second. Any exception stops the remaining steps, shows the connection
        /// toast and logs the inputs. In both outcomes the loading dialog is hidden and the page
        /// goes back with Refresh set to true.
        /// </summary>
        private async void CalculateMethod()
        {
            UserDialogs.Instance.ShowLoading("Bilgileriniz İşleniyor... \n\n Lütfen Bekleyiniz.... \n\n Bu İşlem Birkaç Dk Sürebilir...");

            // The interstitial was requested in OnNavigatedTo. It is shown only if it has finished
            // loading by now, and the analysis does not wait for it.
            if (CrossMTAdmob.Current.IsInterstitialLoaded())
            {
                CrossMTAdmob.Current.ShowInterstitial();
            }
            try
            {
                NameAnalyse.FirstLetterNumber = StaticMethods.GetStartingLetter(NameAnalyse.NameOfPerson).ToString();
                NameAnalyse.FirstLetterExplanation = await FirebaseService.GetMeans(NameAnalyse.FirstLetterNumber, Constants.Constants.LettersMeans);

                // The returned dictionary is indexed by the Odd, Multiple and All keys, and all
                // three are read.
                var effectsOfLetters = StaticMethods.GetEffectsOfLetters(NameAnalyse.NameOfPerson);

                NameAnalyse.NumOfOddOnes = effectsOfLetters[EffectOfLetter.Odd];
                NameAnalyse.NumOfMultipleOnes = effectsOfLetters[EffectOfLetter.Multiple];
                NameAnalyse.NumOfAllOnes = effectsOfLetters[EffectOfLetter.All];

                
                // Each key returned gets its text appended after a blank line, so the explanation
                // starts with two newlines. The field is reset first so a rerun does not append to
                // old text.
                var valuesOfAllOnes = StaticMethods.FindTheBiggestOfEffectsOfLetters(NameAnalyse.NumOfOddOnes, NameAnalyse.NumOfMultipleOnes, NameAnalyse.NumOfAllOnes);
                NameAnalyse.LettersOddMultipleAllExplanation = "";
                foreach (var value in valuesOfAllOnes)
                {
                    var mean = await FirebaseService.GetMeans(value, Constants.Constants.OddMultipleAllLettersMeans);
                    NameAnalyse.LettersOddMultipleAllExplanation += "\n\n" + mean;
                }


                ///ruh siniri numarasını - ünvanını al
                NameAnalyse.NumOfSoulInstinct = StaticMethods.GetSoulInstinctNumber(NameAnalyse.NameOfPerson);
                // GetMeansAsAll returns both a title and a result; ToLinedString turns the result
                // into the display text.
                var data = await FirebaseService.GetMeansAsAll(NameAnalyse.NumOfSoulInstinct.ToString(), Constants.Constants.SoulInstinctsMeans);
                NameAnalyse.TitleOfSoulInstinct = data.Title;
                NameAnalyse.SoulInstinctExplanation = data.Result.ToLinedString();

                ///Görünmeyen kişilik numarası ne?
                NameAnalyse.NumOfPersonality = StaticMethods.GetPersonalityNumber(NameAnalyse.NameOfPerson);
                NameAnalyse.UnseenPersonalityExplanation = await FirebaseService.GetMeans(NameAnalyse.NumOfPersonality.ToString(), Constants.Constants.UnseenPersonalityMeans);

                ///Kader numarası ne?
                NameAnalyse.NumOfFate = StaticMethods.GetFateNumber(NameAnalyse.NameOfPerson);
                NameAnalyse.FateNumberExplanation = await FirebaseService.GetMeans(NameAnalyse.NumOfFate.ToString(), Constants.Constants.FateNumberMeans);

                ///Karmik numaraları bul
                var chakraAnalysisDic = new Dictionary<int, int>();
                // With a maiden surname, the chakra and karmic values come from the name and
                // surname joined together; without one, from the name alone.
                if (!string.IsNullOrEmpty(KizlikSoyadi))
                {
                    chakraAnalysisDic = StaticMethods.GetChakraAnalysis(NameAnalyse.NameOfPerson + KizlikSoyadi);
                    NameAnalyse.CarmicNumbers = StaticMethods.GetCarmicChakras(chakraAnalysisDic);
                }
                else
                {
                    chakraAnalysisDic = StaticMethods.GetChakraAnalysis(NameAnalyse.NameOfPerson);
                    NameAnalyse.CarmicNumbers = StaticMethods.GetCarmicChakras(chakraAnalysisDic);
                }


                // Both strings are rebuilt from scratch on each run.
                NameAnalyse.ChakraAnalysis = "\n";
                NameAnalyse.ChakraValues = "";

                foreach (var item in chakraAnalysisDic)
                {
                    var mean = "";
                    var definition = await FirebaseService.GetMeansAsAll(itemKey: "Definition", category: item.Key + "ChakraMean");
                    // Counts of 3 or more share the text stored under key 3. For example, chakra 4
                    // with 5 units reads key 3 from category 4ChakraMean, while 2 units reads key
                    // 2.
                    if (item.Value >= 3)
                    {
                        mean = await FirebaseService.GetMeans("3", item.Key + "ChakraMean");
                    }
                    else
                    {
                        mean = await FirebaseService.GetMeans(item.Value.ToString(), item.Key + "ChakraMean");
                    }

                    // Each chakra entry ends with '#' as a separator. ChakraValues collects
                    // key-value pairs such as 1-2,4-5, including the trailing comma.
                    NameAnalyse.ChakraAnalysis += string.Format("{0} \n\n{1} .Çakrada {2} Birim Enerjiye Sahipsiniz:\n\n{3}#", definition.Result, item.Key, item.Value, mean);
                    NameAnalyse.ChakraValues += item.Key + "-" + item.Value + ",";
                }

                // CarmicNumbers is a '-' separated list, and each trimmed piece is looked up in
                // ChakraBalancing and stored as Title$Result#. The lookups run only when there is
                // at least one piece and the first is shorter than five characters; otherwise the
                // balancing text stays empty.
                var balanceNumbers = NameAnalyse.CarmicNumbers.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                NameAnalyse.CarmicNumbersAllBalancingExp = "";
                if (balanceNumbers.Length != 0 && balanceNumbers[0].Length < 5)
                {
                    foreach (var item in balanceNumbers)
                    {
                        var value = await FirebaseService.GetMeansAsAll(item.Trim(), Constants.Constants.ChakraBalancing);
                        NameAnalyse.CarmicNumbersAllBalancingExp += (value.Title + "$" + value.Result + "#");

                    }
                }

                ///Doğum Günü Hesabı
                NameAnalyse.NumOfDayOfBirth = StaticMethods.GetNumOfDayOfBirth(NameAnalyse.BirthDate);
                NameAnalyse.BirthdayExplanation = await FirebaseService.GetMeans(NameAnalyse.NumOfDayOfBirth.ToString(), Constants.Constants.BirthDayMeans);

                ////Hayatın anlamı var mı? - Yasamdaki amac numarasi
                NameAnalyse.NumOfLifeGoal = StaticMethods.GetNumOfLifeGoal(NameAnalyse.BirthDate);
                var lifeGoalValue = await FirebaseService.GetMeansAsAll(NameAnalyse.NumOfLifeGoal.ToString(), Constants.Constants.LifeGoalNumberMean);
                NameAnalyse.LifeGoalTitle = lifeGoalValue.Title;
                NameAnalyse.LifeGoalExplanation = lifeGoalValue.Result.ToLinedString();

                // The aura text is keyed by the life goal number too, but read from its own
                // category.
                var auraValue = await FirebaseService.GetMeansAsAll(NameAnalyse.NumOfLifeGoal.ToString(), Constants.Constants.AuraColorMean);
                NameAnalyse.AuraTitle = auraValue.Title;
                NameAnalyse.AuraExplanation = auraValue.Result.ToLinedString();

                // Each harmony value is stored as a string, and that same string is the lookup key
                // for its explanation.
                NameAnalyse.HarmonyOfLifeGoalAndSoulNumbers = StaticMethods.HarmonyOfLifeGoalAndSoul(NameAnalyse.NumOfLifeGoal, NameAnalyse.NumOfSoulInstinct).ToString();
                NameAnalyse.HarmonyOfLifeGoalAndSoulExplanation = await FirebaseService.GetMeans(NameAnalyse.HarmonyOfLifeGoalAndSoulNumbers, Constants.Constants.HarmonyOfLifeGoalAndSoulMeans);


                NameAnalyse.HarmonyOfLifeGoalAndFateNumbers = StaticMethods.HarmonyOfLifeGoalAndFate(NameAnalyse.NumOfLifeGoal, NameAnalyse.NumOfFate).ToString();
                NameAnalyse.HarmonyOfLifeGoalAndFateExplanation = await FirebaseService.GetMeans(NameAnalyse.HarmonyOfLifeGoalAndFateNumbers, Constants.Constants.HarmonyOfLifeGoalAndFateMeans);


                NameAnalyse.HarmonyOfSoulAndFateNumbers = StaticMethods.HarmonyOfSoulAndFate(NameAnalyse.NumOfSoulInstinct, NameAnalyse.NumOfFate).ToString();
                NameAnalyse.HarmonyOfSoulAndFateExplanation = await FirebaseService.GetMeans(NameAnalyse.HarmonyOfSoulAndFateNumbers, Constants.Constants.HarmonyOfFateAndSoulMeans);


                ///Zirve-Mucade Dönemleri
                NameAnalyse.PeakFightCycles = StaticMethods.GetPeakFightCycle(NameAnalyse.NumOfLifeGoal);

                NameAnalyse.FirstPeakNumber = StaticMethods.GetFirstPeakNumber(NameAnalyse.BirthDate);
                var value_FirstPeakNumber = await FirebaseService.GetMeansAsAll(NameAnalyse.FirstPeakNumber.ToString(), Constants.Constants.PeakNumberMean);
                NameAnalyse.FirstPeakTitle = value_FirstPeakNumber.Title;
                NameAnalyse.FirstPeakNumberExplanation = value_FirstPeakNumber.Result.ToLinedString();

                NameAnalyse.SecondPeakNumber = StaticMethods.GetSecondPeakNumber(NameAnalyse.BirthDate);
                var value_SecondPeakNumber = await FirebaseService.GetMeansAsAll(NameAnalyse.SecondPeakNumber.ToString(), Constants.Constants.PeakNumberMean);
                NameAnalyse.SecondPeakTitle = value_SecondPeakNumber.Title;
                NameAnalyse.SecondPeakNumberExplanation = value_SecondPeakNumber.Result.ToLinedString();

                // The third peak is derived from the first two, so they must be computed before
                // it; the third fight number below follows the same rule.
                NameAnalyse.ThirdPeakNumber = StaticMethods.GetThirdPeakNumber(NameAnalyse.FirstPeakNumber, NameAnalyse.SecondPeakNumber);
                var value_ThirdPeakNumber = await FirebaseService.GetMeansAsAll(NameAnalyse.ThirdPeakNumber.ToString(), Constants.Constants.PeakNumberMean);
                NameAnalyse.ThirdPeakTitle = value_ThirdPeakNumber.Title;
                NameAnalyse.ThirdPeakNumberExplanation = value_ThirdPeakNumber.Result.ToLinedString();

                NameAnalyse.ForthPeakNumber = StaticMethods.GetForthPeakNumber(NameAnalyse.BirthDate);
                var value_ForthPeakNumber = await FirebaseService.GetMeansAsAll(NameAnalyse.ForthPeakNumber.ToString(), Constants.Constants.PeakNumberMean);
                NameAnalyse.ForthPeakTitle = value_ForthPeakNumber.Title;
                NameAnalyse.ForthPeakNumberExplanation = value_ForthPeakNumber.Result.ToLinedString();


                //Mucade Donemleri
                NameAnalyse.FirstFightNumber = StaticMethods.GetFirstFightNumber(NameAnalyse.BirthDate);
                var value_FirstFightNumber = await FirebaseService.GetMeansAsAll(NameAnalyse.FirstFightNumber.ToString(), Constants.Constants.FightNumberMean);
                NameAnalyse.FirstFightTitle = value_FirstFightNumber.Title;
                NameAnalyse.FirstFightNumberExplanation = value_FirstFightNumber.Result.ToLinedString();

                NameAnalyse.SecondFightNumber = StaticMethods.GetSecondFightNumber(NameAnalyse.BirthDate);
                var value_SecondFightNumber = await FirebaseService.GetMeansAsAll(NameAnalyse.SecondFightNumber.ToString(), Constants.Constants.FightNumberMean);
                NameAnalyse.SecondFightTitle = value_SecondFightNumber.Title;
                NameAnalyse.SecondFightNumberExplanation = value_SecondFightNumber.Result.ToLinedString();

                NameAnalyse.ThirdFightNumber = StaticMethods.GetThirdFightNumber(NameAnalyse.FirstFightNumber, NameAnalyse.SecondFightNumber);
                var value_ThirdFightNumber = await FirebaseService.GetMeansAsAll(NameAnalyse.ThirdFightNumber.ToString(), Constants.Constants.FightNumberMean);
                NameAnalyse.ThirdFightTitle = value_ThirdFightNumber.Title;
                NameAnalyse.ThirdFightNumberExplanation = value_ThirdFightNumber.Result.ToLinedString();

                NameAnalyse.ForthFightNumber = StaticMethods.GetForthFightNumber(NameAnalyse.BirthDate);
                var value_ForthFightNumber = await FirebaseService.GetMeansAsAll(NameAnalyse.ForthFightNumber.ToString(), Constants.Constants.FightNumberMean);
                NameAnalyse.ForthFightTitle = value_ForthFightNumber.Title;
                NameAnalyse.ForthFightNumberExplanation = value_ForthFightNumber.Result.ToLinedString();

                ////Donemsel etkiler
                NameAnalyse.LifeCycle = StaticMethods.GetLifeCycle(NameAnalyse.NumOfLifeGoal);

                ////Gençlik Döngüsü
                NameAnalyse.YouthPeriodEffect = StaticMethods.GetYouthPeriodEffects(NameAnalyse.BirthDate);
                var value_YouthPeriodEffect = await FirebaseService.GetMeansAsAll(NameAnalyse.YouthPeriodEffect.ToString(), Constants.Constants.PeriodNumberMean);
                NameAnalyse.YouthCycleTitle = value_YouthPeriodEffect.Title;
                NameAnalyse.YouthPeriodEffectExplanation = value_YouthPeriodEffect.Result.ToLinedString();

                ////Yetişkin Dönemi
                NameAnalyse.AdultPeriodEffect = StaticMethods.GetAdultPeriodEffects(NameAnalyse.BirthDate);
                var value_AdultPeriodEffect = await FirebaseService.GetMeansAsAll(NameAnalyse.AdultPeriodEffect.ToString(), Constants.Constants.PeriodNumberMean);
                NameAnalyse.AdultCycleTitle = value_AdultPeriodEffect.Title;
                NameAnalyse.AdultPeriodEffectExplanation = value_AdultPeriodEffect.Result.ToLinedString();

                ////Yaşlılık Dönemi
                NameAnalyse.OldAgePeriodEffect = StaticMethods.GetOldAgePeriodEffects(NameAnalyse.BirthDate);
                var value_OldAgePeriodEffect = await FirebaseService.GetMeansAsAll(NameAnalyse.OldAgePeriodEffect.ToString(), Constants.Constants.PeriodNumberMean);
                NameAnalyse.OldCycleTitle = value_OldAgePeriodEffect.Title;
                NameAnalyse.OldAgePeriodEffectExplanation = value_OldAgePeriodEffect.Result.ToLinedString();

                NameAnalyse.PinCodeFirstFiveNumber = StaticMethods.GetPinCodeFirstFiveNumber(NameAnalyse.BirthDate);

                // The pin code is a comma-separated string. Only its first three pieces get
                // explanations, each from its own category; with fewer than three pieces the
                // indexing throws and the catch handles it.
                string[] pins = NameAnalyse.PinCodeFirstFiveNumber.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                NameAnalyse.FirstPinNumberExplanation = await FirebaseService.GetMeans(pins[0], Constants.Constants.PinCodeFirstNumberMean);
                NameAnalyse.SecondPinNumberExplanation = await FirebaseService.GetMeans(pins[1], Constants.Constants.PinCodeSecondNumberMean);
                NameAnalyse.ThirdPinNumberExplanation = await FirebaseService.GetMeans(pins[2], Constants.Constants.PinCodeThirdNumberMean);

                //Her seyi ekledikten sonra name analysis objesini onceden varsa silip yeniden ekleme yapmak gerekiyor

                if (hasProfileAlready)
                {
                    // The old profile is found by the name in SecureStorage. That is still the
                    // previous name, because NAME is overwritten only after the new profile is
                    // saved. A failed delete is logged, and the save still goes ahead.
                    var analysisEntity = _localService.GetMyProfile(await SecureStorage.GetAsync("NAME"));
                    if (analysisEntity != null)
                    {
                        if (!_localService.DeleteProfile(analysisEntity))
                        {
                            FirebaseService.SendLogData("LocalDatabase", "CreateProfilePage - profile cant deleted");
                        }
                    }
                }

                // Inputs are written to SecureStorage only after a successful save, so Initialize
                // refills the form with the data of the stored profile.
                if (_localService.SaveProfileToLocal(NameAnalyse))
                {
                    await SecureStorage.SetAsync("NAME", NameAnalyse.NameOfPerson);
                    // An empty maiden surname removes the one saved earlier, so it does not come
                    // back on the next load.
                    if (!string.IsNullOrEmpty(KizlikSoyadi))
                    {
                        await SecureStorage.SetAsync("KIZLIKSOYADI", KizlikSoyadi);
                    }
                    else
                    {
                        SecureStorage.Remove("KIZLIKSOYADI");
                    }
                    // Day, month and year are stored as the raw strings typed, which Initialize
                    // puts back into the form.
                    await SecureStorage.SetAsync("DAY", DayOfBirth);
                    await SecureStorage.SetAsync("MONTH", MonthOfBirth);
                    await SecureStorage.SetAsync("YEAR", YearOfBirth);
                    UserDialogs.Instance.Toast("Profiliniz başarıyla oluşturuldu. Profil bilgilerinizi sağ üst menüden düzenleyebilirsiniz.", TimeSpan.FromSeconds(10));
                }
                else
                {
                    // On a failed save the inputs already in SecureStorage are left unchanged.
                    UserDialogs.Instance.Toast("Bir hata oluştu. Lütfen daha sonra tekrar deneyiniz.");
                    FirebaseService.SendLogData("LocalDB", "Analiz kaydedilemedi");
                }

                // Sent whether or not the local save succeeded, but skipped when an earlier step
                // threw.
                FirebaseService.SendUserDataToFB(NameAnalyse.NameOfPerson, NameAnalyse.BirthDate.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
            }
            catch (Exception e)
            {
                // Any failing step lands here, whether a lookup, a missing pin piece or the local
                // database. The user sees the connection toast, and the log receives the name and
                // birth date.
                Console.WriteLine(e.Message);
                UserDialogs.Instance.Toast("Lütfen internet bağlantınızı kontrol ediniz ve tekrar deneyiniz.", TimeSpan.FromSeconds(5));
                FirebaseService.SendLogData("Analyse Calculation", e.Message + "name: " + NameAnalyse.NameOfPerson + "Birthdate: " + NameAnalyse.BirthDate.ToString());
            }

            // Runs after both outcomes, closing the loading dialog opened at the start and
            // returning with Refresh set to true.
            UserDialogs.Instance.HideLoading();
            var navParam = new NavigationParameters();
            navParam.Add("Refresh", "true");
            await NavigationService.GoBackAsync(navParam);
        }

        /// <summary>
        /// Requests the interstitial early, so CalculateMethod can show it if it has loaded by the
        /// time the analysis starts.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            CrossMTAdmob.Current.LoadInterstitial("ca-app-pub-0000000000000000/0000000001");
        }

        #endregion
    }
}
