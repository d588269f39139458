// Stand-in for Prism.Unity.Forms' container extension: hands dependency injection on to Unity.
using System;
using System.Collections.Generic;
using Prism.Ioc;
using Prism.Navigation;
using Unity;
using Unity.Resolution;
using Xamarin.Forms;

namespace Prism.Unity
{
    /// <summary>
    /// The application's Unity container and the pages registered for navigation.
    /// </summary>
    internal class ContainerRegistry : IContainerRegistry
    {
        readonly IUnityContainer _container = new UnityContainer();
        readonly Dictionary<string, Type> _pages = new Dictionary<string, Type>();

        public void RegisterSingleton<TFrom, TTo>() where TTo : TFrom
        {
            _container.RegisterSingleton<TFrom, TTo>();
        }

        public void RegisterForNavigation<TView>() where TView : Page
        {
            _pages[typeof(TView).Name] = typeof(TView);
        }

        /// <summary>
        /// Throws KeyNotFoundException for a name that was not registered.
        /// </summary>
        public Page CreatePage(string name)
        {
            return (Page)Activator.CreateInstance(_pages[name]);
        }

        /// <summary>
        /// Views.X gets ViewModels.XViewModel from the same assembly.
        /// </summary>
        public object ResolveViewModel(Type viewType, INavigationService navigationService)
        {
            string name = viewType.FullName.Replace(".Views.", ".ViewModels.") + "ViewModel";
            Type viewModelType = viewType.Assembly.GetType(name, true);
            return _container.Resolve(viewModelType, new DependencyOverride<INavigationService>(navigationService));
        }
    }
}
