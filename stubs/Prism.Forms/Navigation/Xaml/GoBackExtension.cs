// Stand-in for Prism.Forms' {GoBack} markup extension.
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Prism.Navigation.Xaml
{
    /// <summary>
    /// A command that goes back from the page holding the element it is set on.
    /// </summary>
    public class GoBackExtension : IMarkupExtension<ICommand>, ICommand
    {
        Element _target;

        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public ICommand ProvideValue(IServiceProvider serviceProvider)
        {
            _target = (serviceProvider.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget)?.TargetObject as Element;
            return this;
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        {
            return ProvideValue(serviceProvider);
        }

        /// <summary>
        /// Always true in this stub, and CanExecuteChanged is never raised; Prism's extension
        /// reports false while its navigation runs.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return true;
        }

        public async void Execute(object parameter)
        {
            Element element = _target;
            while (!(element is Page))
            {
                element = element.Parent;
            }
            await Navigation.GetNavigationService((Page)element).GoBackAsync();
        }
    }
}
