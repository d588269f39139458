/*
 * Code-behind for a XAML content page whose constructor only loads its compiled markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Numerology.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NumerologyInfoPage : ContentPage
    {
        public NumerologyInfoPage()
        {
            // Creates the page's controls from the XAML; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
