/*
 * Shows one stored analysis received through navigation, hands it on to detail pages, and can
 * delete it from the local database. Initialize must run first: it sets NameAnalyse, which both
 * commands read, and decides whether deleting is offered by comparing that analysis with the
 * profile saved under the name in secure storage.
 */
using Acr.UserDialogs;
using Numerology.Model;
using Numerology.Services;
using Prism.Commands;
using Prism.Navigation;
using Xamarin.Essentials;

namespace Numerology.ViewModels
{
    public class AllResultsPageViewModel: ViewModelBase
    {
        public DelegateCommand<string> OpenPageCommand { get; }

        public DelegateCommand DeleteAnalysisCommand { get; }

        private ILocalDatabaseService _localService;
        private bool _hasDeleteButton;


        public AllResultsPageViewModel(INavigationService navigationService, 
            IFirebaseService firebaseService, 
            ILocalDatabaseService localService) 
            : base(navigationService, firebaseService)
        {
            _localService = localService;
            OpenPageCommand = new DelegateCommand<string>(OpenPagesMethod);
            DeleteAnalysisCommand = new DelegateCommand(DeleteAnalysisMethod);
        }

        /// <summary>
        /// Deletes by the current NameAnalyse; on success it shows a toast and returns to the
        /// previous page, otherwise it shows a different toast and stays here.
        /// </summary>
        private async void DeleteAnalysisMethod()
        {
            bool isDeleted = _localService.DeleteProfile(NameAnalyse);
            if (isDeleted)
            {
                UserDialogs.Instance.Toast("Analiz silindi.");
                await this.NavigationService.GoBackAsync();
            }
            else
            {
                UserDialogs.Instance.Toast("Bilinmeyen bir hata oluştu.");
            }
        }


        public override async void Initialize(INavigationParameters parameters)
        {
            if (parameters.ContainsKey("Analysis"))
            {
                NameAnalyse = parameters.GetValue<AnalysisModel>("Analysis");

                // Deleting is only offered when a stored name exists and its profile has a
                // different AnalysisID, so the user's own analysis keeps HasDeleteButton false.
                var myName = await SecureStorage.GetAsync("NAME");
                if (myName != null)
                {
                    var model = _localService.GetMyProfile(myName);
                    if (model != null && model.AnalysisID != NameAnalyse.AnalysisID)
                    {
                        // bool.Parse accepts only true or false, in any letter case; any other
                        // value, or none, throws.
                        HasDeleteButton = bool.Parse(parameters.GetValue<string>("HasDelete"));
                    }
                }
            }
        }

        /// <summary>
        /// Every detail page receives the same analysis.
        /// </summary>
        private async void OpenPagesMethod(string pageName)
        {
            NavigationParameters parameters = new NavigationParameters
            {
                { "Analysis", NameAnalyse }
            };
            await this.NavigationService.NavigateAsync(pageName, parameters);
        }

        /// <summary>
        /// Stays false unless Initialize sets it from the HasDelete parameter.
        /// </summary>
        public bool HasDeleteButton
        {
            get => _hasDeleteButton;
            set => SetProperty(ref _hasDeleteButton, value);
        }
    }
}
