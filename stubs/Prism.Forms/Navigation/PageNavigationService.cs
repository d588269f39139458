// Stand-in for Prism.Forms' page navigation service.
using System.Collections.Generic;
using System.Threading.Tasks;
using Prism.Unity;
using Xamarin.Forms;

namespace Prism.Navigation
{
    /// <summary>
    /// Navigation from one page (or, with no page, from the application). "NavigationPage/X" makes
    /// a NavigationPage holding X the main page; a page name pushes that page.
    /// </summary>
    internal class PageNavigationService : INavigationService
    {
        readonly ContainerRegistry _registry;
        readonly Page _page;

        public PageNavigationService(ContainerRegistry registry, Page page)
        {
            _registry = registry;
            _page = page;
        }

        public Task NavigateAsync(string name)
        {
            return NavigateAsync(name, new NavigationParameters());
        }

        /// <summary>
        /// The new page's view model is initialized before the page is shown; then the page left
        /// hears OnNavigatedFrom and the new one OnNavigatedTo.
        /// </summary>
        public async Task NavigateAsync(string name, INavigationParameters parameters)
        {
            string[] names = name.Split('/');
            Page page = _registry.CreatePage(names[names.Length - 1]);
            Page left = CurrentPage();
            (page.BindingContext as IInitialize)?.Initialize(parameters);
            if (names.Length > 1)
            {
                var navigationPage = (NavigationPage)_registry.CreatePage(names[0]);
                await navigationPage.PushAsync(page);
                Application.Current.MainPage = navigationPage;
            }
            else
            {
                await _page.Navigation.PushAsync(page);
            }
            (left?.BindingContext as INavigatedAware)?.OnNavigatedFrom(parameters);
            (page.BindingContext as INavigatedAware)?.OnNavigatedTo(parameters);
        }

        public Task GoBackAsync()
        {
            return GoBackAsync(new NavigationParameters());
        }

        /// <summary>
        /// Pops the top page; it hears OnNavigatedFrom, the page shown again OnNavigatedTo, and
        /// then the popped one Destroy. At the root page nothing happens.
        /// </summary>
        public async Task GoBackAsync(INavigationParameters parameters)
        {
            IReadOnlyList<Page> stack = _page.Navigation.NavigationStack;
            if (stack.Count < 2)
            {
                return;
            }
            Page shown = stack[stack.Count - 2];
            Page popped = await _page.Navigation.PopAsync();
            (popped.BindingContext as INavigatedAware)?.OnNavigatedFrom(parameters);
            (shown.BindingContext as INavigatedAware)?.OnNavigatedTo(parameters);
            (popped.BindingContext as IDestructible)?.Destroy();
        }

        static Page CurrentPage()
        {
            Page main = Application.Current.MainPage;
            return main is NavigationPage navigationPage ? navigationPage.CurrentPage : main;
        }
    }
}
