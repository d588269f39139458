/*
 * Prism calls RegisterTypes before OnInitialized, so every service and page is in the container
 * before the first navigation resolves them. The two services are singletons: one instance each,
 * shared by every page or view model that asks for the interface. Navigation uses the registered
 * page names as URI segments.
 */
using Numerology.Services;
using Numerology.Views;
using Prism.Ioc;
using Prism.Unity;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

[assembly: XamlCompilation(XamlCompilationOptions.Compile)]

namespace Numerology
{
    /// <summary>
    /// The application: registers the services and the pages, then opens StartPage inside a
    /// NavigationPage.
    /// </summary>
    public partial class App : PrismApplication
    {
        /// <summary>
        /// Being async void, this returns to Prism at the first await. The pending navigation is
        /// reported to the current SynchronizationContext as an operation that has started.
        /// </summary>
        protected override async void OnInitialized()
        {
            // Loads the resources declared in App.xaml before any page is created, so the pages
            // can use them.
            InitializeComponent();
            // Each segment resolves a registered page, so the NavigationPage registration is
            // needed too. StartPage becomes that NavigationPage's root, and later pushes stack
            // above it.
            await NavigationService.NavigateAsync("NavigationPage/StartPage");
        }

        protected override void RegisterTypes(IContainerRegistry containerRegistry)
        {
            containerRegistry.RegisterSingleton<IFirebaseService, FirebaseService>();
            containerRegistry.RegisterSingleton<ILocalDatabaseService, LocalDatabaseService>();

            containerRegistry.RegisterForNavigation<NavigationPage>();
            // With no name given, each page is registered under its class name, which is the name
            // the navigation strings use.
            containerRegistry.RegisterForNavigation<StartPage>();
            containerRegistry.RegisterForNavigation<MainPage>();
            containerRegistry.RegisterForNavigation<CreateProfilePage>();
            containerRegistry.RegisterForNavigation<AllResultsPage>();
            containerRegistry.RegisterForNavigation<SavedAnalysisPage>();
            containerRegistry.RegisterForNavigation<AboutPage>();
            containerRegistry.RegisterForNavigation<NumerologyInfoPage>();
            containerRegistry.RegisterForNavigation<FirstPart>();
            containerRegistry.RegisterForNavigation<SecondPart>();
            containerRegistry.RegisterForNavigation<ThirdPart>();
            containerRegistry.RegisterForNavigation<ThirdPartChakraDetail>();
            containerRegistry.RegisterForNavigation<ThirdPartCarmicBalance>();
            containerRegistry.RegisterForNavigation<ForthPart>();
            containerRegistry.RegisterForNavigation<FifthPart>();
            containerRegistry.RegisterForNavigation<SixthPart>();
            containerRegistry.RegisterForNavigation<SeventhPart>();
            containerRegistry.RegisterForNavigation<EighthPart>();
            containerRegistry.RegisterForNavigation<NinethPart>();
        }
    }
}
