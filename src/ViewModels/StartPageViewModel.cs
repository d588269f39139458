/*
 * Drives the start page: it checks for a saved profile, shows personal and universal numerology
 * values for today, and opens other pages. Initialize runs first. It logs in to Firebase
 * anonymously, then reads the stored name from SecureStorage and looks the profile up in the local
 * database. If a profile is found, it calls LoadData, which works out the numbers and then asks
 * FirebaseService for their texts. OnNavigatedTo repeats the profile lookup each time the page is
 * shown, but reloads the data only when asked to. Commands navigate by page name or toggle the
 * drawer menu.
 */
using System;
using Acr.UserDialogs;
using Numerology.Constants;
using Numerology.Model;
using Numerology.Services;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Numerology.ViewModels
{
    public class StartPageViewModel : ViewModelBase
    {
        /// <summary>
        /// Local profile store, queried by the name kept under the "NAME" SecureStorage key.
        /// </summary>
        private ILocalDatabaseService _localService;
        public DelegateCommand OpenMyAnalysisCommand { get; }
        public DelegateCommand CreateProfileCommand { get; }
        public DelegateCommand OpenDrawerMenuCommand { get; }
        public DelegateCommand<string> OpenPagesCommand { get; }
        public DelegateCommand OpenNumerologyInfoPageCommand { get; }
        public StartPageViewModel(INavigationService navigationService, IFirebaseService firebaseService, ILocalDatabaseService localService)
            : base(navigationService, firebaseService)
        {
            _localService = localService;
            SpecialTimes = new SpecialTimesModel();
            OpenMyAnalysisCommand = new DelegateCommand(OpenMyAnalysisMethod);
            // Navigates straight to a fixed page, while OpenPagesCommand takes the page name from
            // the command parameter.
            OpenNumerologyInfoPageCommand = new DelegateCommand(async () => await NavigationService.NavigateAsync("NumerologyInfoPage"));
            OpenDrawerMenuCommand = new DelegateCommand(OpenDrawerMenuMethod);
            OpenPagesCommand = new DelegateCommand<string>(OpenPagesMethod);
            // In a custom format string, '/' is replaced by the current culture's date separator,
            // so the shown separator can differ by device locale.
            Today = DateTime.Now.ToString("dd/MM/yyyy");
            // The subscriber key is the string "NotificationToken" and the message is "Token" with
            // a string sender, so only senders using the same pair and types reach this handler.
            MessagingCenter.Subscribe<string, string>("NotificationToken", "Token", async (sender, arg) =>
            {
                // The token is written to SecureStorage on a thread-pool task that is not awaited,
                // so the handler returns before the write finishes.
                _ = System.Threading.Tasks.Task.Run(async () => await SecureStorage.SetAsync("NOTIFICATIONTOKEN", arg));
            });
        }

        private async void OpenPagesMethod(string pageName)
        {
            await NavigationService.NavigateAsync(pageName);
        }

        private SpecialTimesModel _specialTimes;
        public SpecialTimesModel SpecialTimes
        {
            get { return _specialTimes; }
            set { SetProperty(ref _specialTimes, value); }
        }

        private bool _isDrawerMenuOpen;
        public bool IsDrawerMenuOpen
        {
            get { return _isDrawerMenuOpen; }
            set { SetProperty(ref _isDrawerMenuOpen, value); }
        }

        private bool _hasProfile;
        public bool HasProfile
        {
            get { return _hasProfile; }
            set { SetProperty(ref _hasProfile, value); }
        }

        private string _today;
        public string Today
        {
            get { return _today; }
            set { SetProperty(ref _today, value); }
        }

        /// <summary>
        /// The profile is looked up again on every visit, so a profile created on another page is
        /// seen here on return.
        /// </summary>
        public override async void OnNavigatedTo(INavigationParameters parameters)
        {
            string myName = await SecureStorage.GetAsync("NAME");
            if (!string.IsNullOrEmpty(myName))
            {
                myProfile = _localService.GetMyProfile(myName);
                if (myProfile != null)
                {
                    HasProfile = true;
                    // Data is reloaded only when the navigating page passes a "Refresh" key; the
                    // key's value is not read.
                    if (parameters.ContainsKey("Refresh"))
                        LoadData();
                }
            }
        }

        /// <summary>
        /// Set only when a profile is found, and read by LoadData and by OpenMyAnalysisMethod.
        /// </summary>
        AnalysisModel myProfile;
        /// <summary>
        /// Being async void, callers cannot await it, and a caller goes on as soon as the first
        /// Firebase lookup starts.
        /// </summary>
        private async void LoadData()
        {
            try
            {
                // Order matters: the month is derived from the personal year and the day from the
                // month, so each step needs the one before it.
                SpecialTimes.PersonalYear = StaticMethods.GetPersonalYear(myProfile.BirthDate);
                SpecialTimes.PersonalMonth = StaticMethods.GetPersonalMonth(SpecialTimes.PersonalYear);
                SpecialTimes.PersonalDay = StaticMethods.GetPersonalDay(SpecialTimes.PersonalMonth);
                // The universal year takes no input from the profile.
                SpecialTimes.UniversalYear = StaticMethods.GetUniversalYear();

                // The lookups are awaited one after another, and each fills its property as it
                // finishes.
                SpecialTimes.PersonalDayExp = await FirebaseService.GetMeans(SpecialTimes.PersonalDay.ToString(), Constants.Constants.PersonalDayMean);
                SpecialTimes.PersonalMonthExp = await FirebaseService.GetMeans(SpecialTimes.PersonalMonth.ToString(), Constants.Constants.PersonalMonthMean);
                SpecialTimes.PersonalYearExp = await FirebaseService.GetMeans(SpecialTimes.PersonalYear.ToString(), Constants.Constants.PersonalYearMean);
                // For the universal year, a title and a text are both taken from a single result.
                ResultContentModel result = await FirebaseService.GetMeansAsAll(SpecialTimes.UniversalYear.ToString(), Constants.Constants.UniversalYearMean);
                SpecialTimes.UniversalYearTitle = result.Title;
                SpecialTimes.UniversalYearExp = result.Result.ToLinedString();
            }
            catch (Exception ex)
            {
                // Only the message is logged, and properties set before the failing call keep
                // their new values.
                FirebaseService.SendLogData("FirebaseException", $"StartPage LoadData method + {ex.Message}");
            }
        }

        public override void OnNavigatedFrom(INavigationParameters parameters)
        {
            // Closes the drawer on leaving, so it is shut when the page is shown again.
            IsDrawerMenuOpen = false;
        }
        private void OpenDrawerMenuMethod()
        {
            if (!IsDrawerMenuOpen)
                IsDrawerMenuOpen = true;
            else
                IsDrawerMenuOpen = false;
        }

        /// <summary>
        /// A failed login only shows an alert and does not stop the rest of the setup, which still
        /// runs.
        /// </summary>
        public override async void Initialize(INavigationParameters parameters)
        {
            UserDialogs.Instance.ShowLoading("Lütfen Bekleyiniz...");

            if (!await FirebaseService.LoginAnonymously())
            {
                await UserDialogs.Instance.AlertAsync("Analiz için internet bağlantısı gerekmektedir. Lütfen internet bağlantınızı kontrol ediniz.", "Önemli Bilgi", "Tamam");
            }

            string myName = await SecureStorage.GetAsync("NAME");
            if (!string.IsNullOrEmpty(myName))
            {
                myProfile = _localService.GetMyProfile(myName);
                if (myProfile != null)
                {
                    HasProfile = true;
                    // LoadData is not awaited, so the loading dialog is hidden once its first
                    // lookup starts, not once all values have arrived.
                    LoadData();
                }
            }
            UserDialogs.Instance.HideLoading();

            // A missing "FIRST" key marks the first run; the help alert is shown once and the key
            // is then set, so later launches skip it.
            if (await SecureStorage.GetAsync("FIRST") == null)
            {
                await UserDialogs.Instance.AlertAsync("Numeroloji hakkında bilgi almak için sağ üstte yer alan 3 çizgiden oluşan menu tuşuna basınız ve 'Numeroloji Nedir' kısmını seçiniz. \n\nProfil oluşturarak şahsınıza özel kişisel gün, ay ve yıl bilgilerinizi ve evrensel yıl bilgisini anasayfanızda görebilirsiniz. \n\nAnaliz Yapma kısmından istediğiniz kişilerin bilgilerini girerek, analiz sonuçlarını görebilir ve kaydedebilirsiniz. Gireceğiniz bilgiler sadece telefonunuzda tutulacak olup, bu bilgilere sizden başka birinin ulaşması mümkün değildir.", "Bilgilendirme", "Anladım");
                await SecureStorage.SetAsync("FIRST", "true");
            }
        }

        /// <summary>
        /// Sends the current profile to the results page, with "HasDelete" passed as the string
        /// "false" rather than a bool.
        /// </summary>
        private async void OpenMyAnalysisMethod()
        {
            NavigationParameters navigationParameters = new NavigationParameters();
            navigationParameters.Add("Analysis", myProfile);
            navigationParameters.Add("HasDelete", "false");
            await NavigationService.NavigateAsync("AllResultsPage", navigationParameters);
        }
    }
}
