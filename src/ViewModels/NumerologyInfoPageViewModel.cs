/*
 * Empty bindable view model; unlike the others it takes no services.
 */
namespace Numerology.ViewModels
{
    public class NumerologyInfoPageViewModel : Prism.Mvvm.BindableBase
    {
        public NumerologyInfoPageViewModel()
        {
        }
    }
}
