// Stand-in for Prism.Unity.Forms' PrismApplication.
using Prism.Ioc;
using Prism.Navigation;
using Xamarin.Forms;

namespace Prism.Unity
{
    /// <summary>
    /// Registers the application's types, then calls OnInitialized, both from the constructor.
    /// </summary>
    public abstract class PrismApplication : Application
    {
        protected PrismApplication()
        {
            Registry = new ContainerRegistry();
            RegisterTypes(Registry);
            NavigationService = new PageNavigationService(Registry, null);
            OnInitialized();
        }

        internal ContainerRegistry Registry { get; }

        /// <summary>
        /// Navigation from the application itself, with no page yet.
        /// </summary>
        protected INavigationService NavigationService { get; }

        protected abstract void RegisterTypes(IContainerRegistry containerRegistry);

        protected abstract void OnInitialized();
    }
}
