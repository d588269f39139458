/*
 * Exposes the installed app version for binding and a command that opens a URL string, passed as
 * the command parameter, in the system browser.
 */
using Prism.Commands;
using Prism.Navigation;
using Numerology.Services;
using System;
using Xamarin.Essentials;

namespace Numerology.ViewModels
{
    public class AboutPageViewModel : ViewModelBase
    {
        public DelegateCommand<string> GoToRatePageCommand { get; }
        private string _appVersion;
        public AboutPageViewModel(INavigationService navigationService, IFirebaseService firebaseService) : base(navigationService, firebaseService)
        {
            GoToRatePageCommand = new DelegateCommand<string>(OpenWebPage);
            AppVersion = AppInfo.VersionString;
        }
        
        /// <summary>
        /// The parameter must be an absolute URI string, because new Uri throws on null or relative
        /// input before the browser is asked to open it.
        /// </summary>
        private async void OpenWebPage(string url)
        {
            await Browser.OpenAsync(new Uri(url));
        }
        public string AppVersion
        {
            get => _appVersion;
            set => SetProperty(ref _appVersion, value);
        }
    }
}
