// Stand-in for Prism.Forms' ViewModelLocator.
using Prism.Navigation;
using Prism.Unity;
using Xamarin.Forms;

namespace Prism.Mvvm
{
    /// <summary>
    /// AutowireViewModel="True" on a page in Views.X gives it ViewModels.XViewModel, made by the
    /// application's container with an INavigationService bound to that page.
    /// </summary>
    public static class ViewModelLocator
    {
        /// <summary>
        /// Only Page objects are wired here, and only by the Views-to-ViewModels name rule; Prism
        /// also looks up view models registered with ViewModelLocationProvider.
        /// </summary>
        public static readonly BindableProperty AutowireViewModelProperty =
            BindableProperty.CreateAttached("AutowireViewModel", typeof(bool), typeof(ViewModelLocator), false, propertyChanged: OnAutowireViewModelChanged);

        public static bool GetAutowireViewModel(BindableObject bindable)
        {
            return (bool)bindable.GetValue(AutowireViewModelProperty);
        }

        public static void SetAutowireViewModel(BindableObject bindable, bool value)
        {
            bindable.SetValue(AutowireViewModelProperty, value);
        }

        static void OnAutowireViewModelChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if ((bool)newValue && bindable is Page page)
            {
                var registry = ((PrismApplication)Application.Current).Registry;
                var navigationService = new PageNavigationService(registry, page);
                Navigation.Xaml.Navigation.SetNavigationService(page, navigationService);
                page.BindingContext = registry.ResolveViewModel(page.GetType(), navigationService);
            }
        }
    }
}
