/*
 * Code-behind for a XAML content page whose markup is compiled at build time.
 */
using Prism.Mvvm;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Numerology.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutPage : ContentPage
    {
        public AboutPage()
        {
            // Loads the page's XAML-defined elements; named elements are unavailable before this
            // call.
            InitializeComponent();
        }
    }
}
