// Stand-in for Prism.Forms' XAML navigation helpers.
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace Prism.Navigation.Xaml
{
    /// <summary>
    /// The navigation service bound to each autowired page.
    /// </summary>
    public static class Navigation
    {
        static readonly ConditionalWeakTable<Page, INavigationService> _services = new ConditionalWeakTable<Page, INavigationService>();

        internal static void SetNavigationService(Page page, INavigationService navigationService)
        {
            _services.Add(page, navigationService);
        }

        /// <summary>
        /// null for a page that was not autowired.
        /// </summary>
        public static INavigationService GetNavigationService(Page page)
        {
            _services.TryGetValue(page, out INavigationService navigationService);
            return navigationService;
        }
    }
}
