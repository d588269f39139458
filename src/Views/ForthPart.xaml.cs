/*
 * Code-behind for a Xamarin.Forms page whose layout is compiled from XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Numerology.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ForthPart : ContentPage
    {
        public ForthPart()
        {
            // Builds the XAML-declared controls, so it must run before they're used.
            InitializeComponent();
        }
    }
}
