/*
 * Common Prism base for the app's view models. It stores the injected navigation and Firebase
 * services and exposes bindable Title and NameAnalyse properties. It also provides empty virtual
 * hooks for Prism's Initialize, navigation and Destroy calls, so subclasses override only what
 * they need.
 */
using Numerology.Model;
using Numerology.Services;
using Prism.Mvvm;
using Prism.Navigation;

namespace Numerology.ViewModels
{
    public class ViewModelBase : BindableBase, IInitialize, INavigationAware, INavigatedAware, IDestructible
    {
        string _title;

        public string Title
        {
            get { return _title; }
            // SetProperty raises PropertyChanged only when the new value differs from the stored
            // one.
            set { SetProperty(ref _title, value); }
        }

        AnalysisModel _nameAnalyse;

        public AnalysisModel NameAnalyse
        {
            get { return _nameAnalyse; }
            set { SetProperty(ref _nameAnalyse, value); }
        }

        protected INavigationService NavigationService { get; private set; }
        protected IFirebaseService FirebaseService { get; private set; }

        public ViewModelBase(INavigationService navigationService, IFirebaseService firebaseService)
        {
            NavigationService = navigationService;
            FirebaseService = firebaseService;
        }

        public virtual void Initialize(INavigationParameters parameters)
        {
        }

        public virtual void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        public virtual void OnNavigatedTo(INavigationParameters parameters)
        {
        }

        public virtual void Destroy()
        {
        }
    }
}
