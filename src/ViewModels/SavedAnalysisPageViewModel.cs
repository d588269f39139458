/*
 * Lists the analyses stored in the local database and opens a chosen one in AllResultsPage,
 * passing HasDelete as "true". The list is reloaded from ILocalDatabaseService on every navigation
 * to the page, so changes made elsewhere show when the user returns. Choosing an item starts
 * navigation and then clears the selection.
 */
using Numerology.Constants;
using Numerology.Model;
using Numerology.Services;
using Prism.Navigation;
using System;
using System.Collections.ObjectModel;

namespace Numerology.ViewModels
{
    public class SavedAnalysisPageViewModel : ViewModelBase
    {
        #region Services
        private ILocalDatabaseService _localService;
        #endregion

        #region Private Variables
        private ObservableCollection<AnalysisModel> _analysisList;
        private AnalysisModel _selectedAnalysis; 
        #endregion

        #region Constructor
        public SavedAnalysisPageViewModel(INavigationService navigationService, IFirebaseService firebaseService, ILocalDatabaseService localService) : base(navigationService, firebaseService)
        {
            _localService = localService;
        }
        #endregion

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            // Reloaded on every arrival rather than once, so the list matches the current local
            // store.
            AnalysisList = _localService.GetProfiles();
        }

        #region Public Variables
        public ObservableCollection<AnalysisModel> AnalysisList { get => _analysisList; set => SetProperty(ref _analysisList, value); }

        public AnalysisModel SelectedAnalysis
        {
            get => _selectedAnalysis;
            set 
            {
                // Any non-null value starts navigation and is then reset to null; that reset runs
                // this setter again with null, which stops there, and it lets the same item be
                // chosen again later.
                SetProperty(ref _selectedAnalysis, value);

                if (value != null)
                {
                    ItemSelected(SelectedAnalysis);
                    SelectedAnalysis = null;
                }
            }
        } 
        #endregion

        /// <summary>
        /// async void: the setter that calls it does not wait for navigation to finish.
        /// </summary>
        private async void ItemSelected(AnalysisModel selectedAnalysis)
        {
            NavigationParameters keyValuePairs = new NavigationParameters();
            keyValuePairs.Add("Analysis", selectedAnalysis);
            keyValuePairs.Add("HasDelete", "true");
            await NavigationService.NavigateAsync("AllResultsPage", keyValuePairs);
        }

    }
}
