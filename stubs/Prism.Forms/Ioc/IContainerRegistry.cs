// Stand-in for Prism's IContainerRegistry.
using Xamarin.Forms;

namespace Prism.Ioc
{
    /// <summary>
    /// What an application registers in RegisterTypes.
    /// </summary>
    public interface IContainerRegistry
    {
        void RegisterSingleton<TFrom, TTo>() where TTo : TFrom;

        /// <summary>
        /// Makes the page reachable by navigation under its class name.
        /// </summary>
        void RegisterForNavigation<TView>() where TView : Page;
    }
}
