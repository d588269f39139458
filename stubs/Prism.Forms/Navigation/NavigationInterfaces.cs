// Stand-in for Prism.Forms' navigation interfaces.
using System.Threading.Tasks;

namespace Prism.Navigation
{
    public interface INavigationParameters
    {
        void Add(string key, object value);
        bool ContainsKey(string key);
        T GetValue<T>(string key);
    }

    /// <summary>
    /// Called once on a page's view model when the page is created by navigation.
    /// </summary>
    public interface IInitialize
    {
        void Initialize(INavigationParameters parameters);
    }

    public interface INavigatedAware
    {
        void OnNavigatedFrom(INavigationParameters parameters);
        void OnNavigatedTo(INavigationParameters parameters);
    }

    public interface INavigationAware : INavigatedAware
    {
    }

    /// <summary>
    /// Called on a page's view model when the page is popped for good.
    /// </summary>
    public interface IDestructible
    {
        void Destroy();
    }

    public interface INavigationService
    {
        Task NavigateAsync(string name);
        Task NavigateAsync(string name, INavigationParameters parameters);
        Task GoBackAsync();
        Task GoBackAsync(INavigationParameters parameters);
    }
}
